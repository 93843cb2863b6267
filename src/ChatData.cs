using System.Collections.Generic;
using NetSocket.Request;

/// <summary>
/// The chat: the messages received (shown in the chat room and the main screen's chat lines) and the player's own, sent as
/// c2s_chat_msg on a channel (tp).
/// </summary>
public class ChatData
{
    public List<s2c_chat_msg> msgs = new List<s2c_chat_msg>();

    private const int MaxMsgs = 100;
    private Queue<c2s_chat_msg> _sending = new Queue<c2s_chat_msg>();

    public void on_chat_msg(s2c_chat_msg msg)
    {
        msgs.Add(msg);
        if (msgs.Count > MaxMsgs)
        {
            msgs.RemoveAt(0);
        }
        if (GUIManager.chattingroomPanel != null)
        {
            GUIManager.chattingroomPanel.ShowChatMessage(msg);
        }
        // The main screen's chat lines too (their click opens the chat room).
        if (GUIManager.MainGUIPanel != null)
        {
            GUIManager.MainGUIPanel.ShowTalkMsg(msg);
        }
    }

    /// <summary>
    /// Says text on channel tp (to cid for a private message).
    /// </summary>
    public void chat_msg(uint tp, string text, uint cid = 0, bool withtid = false, uint sub_tp = 0, List<itm_broadC> itm_broad = null)
    {
        c2s_chat_msg msg = new c2s_chat_msg();
        msg.tp = tp;
        msg.msg = text;
        msg.cid = (int)cid;
        msg.withtid_flag = withtid;
        msg.withtid = withtid;
        msg.sub_tp = (int)sub_tp;
        msg.itm_broad = itm_broad;
        _sending.Enqueue(msg);
        NetworkManager.ClientHandle.Send(msg);
    }

    /// <summary>
    /// The server's answer to the oldest message not yet answered: taken, the player's own words are shown; refused, they
    /// are dropped.
    /// </summary>
    public void sendMsgSuccess(bool taken = true)
    {
        if (_sending.Count == 0)
        {
            return;
        }
        c2s_chat_msg sent = _sending.Dequeue();
        if (!taken)
        {
            return;
        }
        s2c_chat_msg own = new s2c_chat_msg();
        own.tp = sent.tp;
        own.cid = PlayerManager.characterInfo.cid;
        own.nm = PlayerManager.characterInfo.name;
        own.selfflag = 1;
        own.msg = sent.msg;
        on_chat_msg(own);
    }
}
