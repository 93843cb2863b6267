using System.Collections.Generic;
using UnityEngine;
using NetSocket.Request;

/// <summary>
/// The chat room screen ("ChatRoom", GUIManager.chattingroomPanel): the messages of the channel
/// chosen by its radio buttons, one ShowChatPrebab line each, and the input the player writes in.
/// "/name text" in the input is a private message to name; items shown in the input (from an
/// item's tooltip, AddBackGroundText) are sent as their link text.
///
/// Radios: 0 all, 1 world, 2 camp, 3 team, 4 system, 5 private. A radio shows the messages whose
/// tp is among its channels (ChannelsOf); sending goes out on the radio's own channel.
/// </summary>
public class ChatRoom : PadBase
{
    public UIInput UIInputText;
    /// <summary>
    /// The template of one message line.
    /// </summary>
    public GameObject chatItemPrefab;
    /// <summary>
    /// Where the lines are put.
    /// </summary>
    public Transform chatGrid;

    public const int RADIO_ALL = 0;
    public const int RADIO_WORLD = 1;
    public const int RADIO_CAMP = 2;
    public const int RADIO_TEAM = 3;
    public const int RADIO_SYSTEM = 4;
    public const int RADIO_PRIVATE = 5;

    // Channels (s2c_chat_msg.tp) as the messages come: 0 system, 1 world, 6 private; the camp's and
    // the team's are 10 and 5 (ClanPanel sends its recruiting and GetMarry its advert on 10, whose
    // lines MsgManager shows to the player's own camp alone).
    public const uint TP_SYSTEM = (uint)E_SPEAK_CHANNEL_TYPE.C_SYSTEM;
    public const uint TP_WORLD = (uint)E_SPEAK_CHANNEL_TYPE.C_WORLD;
    public const uint TP_TEAM = 5;
    public const uint TP_PRIVATE = (uint)E_SPEAK_CHANNEL_TYPE.C_PERSONAL_MSG;
    public const uint TP_CAMP = 10;

    private const int MaxLines = 50;

    private int _radio = RADIO_WORLD;
    private bool _localRefresh;
    private string _privateName = string.Empty;
    private readonly List<ShowChatPrebab> _lines = new List<ShowChatPrebab>();
    // The item names put in the input and the link text each stands for.
    private readonly Dictionary<string, string> _itemLinks = new Dictionary<string, string>();

    /// <summary>
    /// The radio shown.
    /// </summary>
    public int curRadio
    {
        get { return _radio; }
    }

    /// <summary>
    /// True while the screen fills its lines again (the roll tips wait meanwhile).
    /// </summary>
    public bool getLocalRefresh
    {
        get { return _localRefresh; }
    }

    public string privateName
    {
        get { return _privateName; }
    }

    public override void ShowPad(bool isShow, int type)
    {
        ShowPad(isShow);
        if (isShow)
        {
            setClickRadio(type);
        }
    }

    public override void ShowPad(bool isShow)
    {
        base.ShowPad(isShow);
        if (isShow)
        {
            Refresh();
        }
    }

    /// <summary>
    /// The channels whose messages a radio shows.
    /// </summary>
    public static uint[] ChannelsOf(int radio)
    {
        switch (radio)
        {
            case RADIO_WORLD: return new uint[] { TP_WORLD };
            case RADIO_CAMP: return new uint[] { TP_CAMP };
            case RADIO_TEAM: return new uint[] { TP_TEAM };
            case RADIO_SYSTEM: return new uint[] { TP_SYSTEM };
            case RADIO_PRIVATE: return new uint[] { TP_PRIVATE };
            default: return null;
        }
    }

    /// <summary>
    /// The channel the player speaks on from a radio (the world from "all" and "system").
    /// </summary>
    public static uint SpeakChannelOf(int radio)
    {
        switch (radio)
        {
            case RADIO_CAMP: return TP_CAMP;
            case RADIO_TEAM: return TP_TEAM;
            case RADIO_PRIVATE: return TP_PRIVATE;
            default: return TP_WORLD;
        }
    }

    private static bool Shows(int radio, uint tp)
    {
        uint[] chs = ChannelsOf(radio);
        return chs == null || System.Array.IndexOf(chs, tp) >= 0;
    }

    /// <summary>
    /// A radio's change (its onChange): the radio turned on, named radio_N, is shown.
    /// </summary>
    public void OnRadioChange()
    {
        if (UIToggle.current.value)
        {
            setClickRadio(ExtensionMethods.ToInt(UIToggle.current.name.Replace("radio_", string.Empty)));
        }
    }

    public void setClickRadio(int radio)
    {
        _radio = radio;
        Refresh();
    }

    /// <summary>
    /// A message came (ChatData keeps it): it gets a line when its channel is shown.
    /// </summary>
    public void ShowChatMessage(s2c_chat_msg msg)
    {
        if (msg == null || !gameObject.activeSelf || !Shows(_radio, msg.tp))
        {
            return;
        }
        AddLine(msg);
    }

    /// <summary>
    /// The lines of the radio shown, from the messages ChatData keeps.
    /// </summary>
    private void Refresh()
    {
        _localRefresh = true;
        ClearLines();
        List<s2c_chat_msg> msgs = GameDataManager.chatData.msgs;
        for (int i = 0; i < msgs.Count; i++)
        {
            if (Shows(_radio, msgs[i].tp))
            {
                AddLine(msgs[i]);
            }
        }
        _localRefresh = false;
    }

    private void AddLine(s2c_chat_msg msg)
    {
        if (chatItemPrefab == null || chatGrid == null)
        {
            return;
        }
        GameObject go = Object.Instantiate(chatItemPrefab, chatGrid);
        go.SetActive(true);
        ShowChatPrebab line = go.GetComponent<ShowChatPrebab>();
        if (line == null)
        {
            return;
        }
        line.SetDate(msg);
        _lines.Add(line);
        while (_lines.Count > MaxLines)
        {
            ShowChatPrebab old = _lines[0];
            _lines.RemoveAt(0);
            if (old != null)
            {
                old.DestorySelfObj();
            }
        }
    }

    private void ClearLines()
    {
        for (int i = 0; i < _lines.Count; i++)
        {
            if (_lines[i] != null)
            {
                _lines[i].DestorySelfObj();
            }
        }
        _lines.Clear();
    }

    /// <summary>
    /// The number of lines shown.
    /// </summary>
    public int lineCount
    {
        get { return _lines.Count; }
    }

    /// <summary>
    /// The input starts a private message to name.
    /// </summary>
    public void AddPrivateChat(string name)
    {
        _privateName = name ?? string.Empty;
        if (UIInputText != null)
        {
            UIInputText.value = "/" + _privateName + " ";
        }
    }

    /// <summary>
    /// An item shown in the input as "[show]"; it is sent as its link text.
    /// </summary>
    public void AddBackGroundText(string show, string link)
    {
        string key = "[" + show + "]";
        _itemLinks[key] = link;
        if (UIInputText != null)
        {
            UIInputText.value = UIInputText.value + key;
        }
    }

    /// <summary>
    /// The send button: the input's text goes out on the radio's channel, or privately when it
    /// starts with "/name ".
    /// </summary>
    public void OnClickSend()
    {
        if (UIInputText == null)
        {
            return;
        }
        string text = UIInputText.value;
        if (string.IsNullOrEmpty(text) || text.Trim().Length == 0)
        {
            return;
        }
        uint tp = SpeakChannelOf(_radio);
        if (text.StartsWith("/"))
        {
            int sp = text.IndexOf(' ');
            if (sp > 1)
            {
                _privateName = text.Substring(1, sp - 1);
                text = text.Substring(sp + 1);
                tp = TP_PRIVATE;
            }
        }
        foreach (KeyValuePair<string, string> kv in _itemLinks)
        {
            text = text.Replace(kv.Key, kv.Value);
        }
        _itemLinks.Clear();
        if (text.Length == 0)
        {
            return;
        }
        if (tp == TP_PRIVATE)
        {
            uint to = FindCid(_privateName);
            if (to == 0)
            {
                return;
            }
            sendChatMsg(tp, text, to, false, 0, null);
        }
        else
        {
            sendChatMsg(tp, text, PlayerManager.characterInfo.cid, false, 0, null);
        }
        UIInputText.value = string.Empty;
    }

    /// <summary>
    /// The cid of a player by name: a friend's, or the sender's of a message received (0: unknown).
    /// </summary>
    public static uint FindCid(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return 0;
        }
        List<msg_buddy> friends = GameDataManager.buddyData.getBuddyList(socialType.FRIEND);
        if (friends != null)
        {
            msg_buddy b = friends.Find(f => f.name == name);
            if (b != null)
            {
                return b.fcid;
            }
        }
        List<s2c_chat_msg> msgs = GameDataManager.chatData.msgs;
        for (int i = msgs.Count - 1; i >= 0; i--)
        {
            if (msgs[i].nm == name)
            {
                return msgs[i].cid;
            }
        }
        return 0;
    }

    /// <summary>
    /// Says text on channel tp (tag names where it comes from, e.g. "peddle" for a stall's shout).
    /// </summary>
    public void sendChatMsg(uint tp, string text, uint cid, bool withtid, uint sub_tp, List<itm_broadC> itm_broad, string tag = null)
    {
        GameDataManager.chatData.chat_msg(tp, text, cid, withtid, sub_tp, itm_broad);
    }

    /// <summary>
    /// Every voice message playing stops.
    /// </summary>
    public void StopPlaySound()
    {
        for (int i = 0; i < _lines.Count; i++)
        {
            if (_lines[i] != null)
            {
                _lines[i].StopSound();
            }
        }
    }
}
