using System.Collections.Generic;
using NetSocket.Request;

/// <summary>
/// The player's buddies by list kind (1: friends): who is in them and who is online, the players
/// who made the player their buddy, the ones recommended; adding and removing.
/// </summary>
public class BuddyData
{
    private Dictionary<uint, List<msg_buddy>> _lists = new Dictionary<uint, List<msg_buddy>>();
    private List<msg_buddy> _becomeBuddy = new List<msg_buddy>();
    private List<msg_buddy> _addFriend = new List<msg_buddy>();

    public List<msg_buddy> getBuddyList(uint type)
    {
        List<msg_buddy> list;
        if (!_lists.TryGetValue(type, out list))
        {
            list = new List<msg_buddy>();
            _lists[type] = list;
        }
        return list;
    }

    public bool isBuddyInList(uint type, uint cid)
    {
        return getBuddyList(type).Exists(b => b.fcid == cid);
    }

    public int getBuddyCnt(uint type)
    {
        return getBuddyList(type).Count;
    }

    public int getOLBuddyCnt(uint type)
    {
        return getBuddyList(type).FindAll(b => b.online != 0).Count;
    }

    /// <summary>
    /// The players who made the player their buddy, not yet answered.
    /// </summary>
    public List<msg_buddy> getBecomeBuddyList()
    {
        return _becomeBuddy;
    }

    /// <summary>
    /// The players recommended to add.
    /// </summary>
    public List<msg_buddy> getaddFriendList()
    {
        return _addFriend;
    }

    public void c2sGetBuddy(uint type)
    {
        c2s_get_buddy msg = new c2s_get_buddy();
        msg.type = type;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void queryAllOnlineBuddy()
    {
        c2s_get_buddy_ol msg = new c2s_get_buddy_ol();
        msg.type = socialType.FRIEND;
        NetworkManager.ClientHandle.Send(msg);
    }

    /// <summary>
    /// Asks for the players recommended (the friend list's kind 0).
    /// </summary>
    public void GetRecommedBuddy()
    {
        c2sGetBuddy(0);
    }

    public void add_buddy(uint cid, uint type)
    {
        c2s_add_buddy msg = new c2s_add_buddy();
        msg.cid = cid;
        msg.type = type;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void rmv_buddy(uint cid, uint type)
    {
        c2s_rmv_buddy msg = new c2s_rmv_buddy();
        msg.cid = cid;
        msg.type = type;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void addBuddy(s2c_add_buddy_res msg)
    {
        if (msg.res != 1 || msg.buddy == null)
        {
            return;
        }
        List<msg_buddy> list = getBuddyList(msg.type);
        list.RemoveAll(b => b.fcid == msg.buddy.fcid);
        list.Add(msg.buddy);
        _becomeBuddy.RemoveAll(b => b.fcid == msg.buddy.fcid);
        if (_becomeBuddy.Count == 0)
        {
            GUIManager.MainGUIPanel.ShowBottomTip(4, false);
        }
        _addFriend.RemoveAll(b => b.fcid == msg.buddy.fcid);
        ShowChange();
    }

    public void rmvBuddy(uint cid, uint type)
    {
        getBuddyList(type).RemoveAll(b => b.fcid == cid);
        ShowChange();
    }

    /// <summary>
    /// The friends screen shown anew, as a list changes.
    /// </summary>
    private void ShowChange()
    {
        if (GUIManager.FriendPanel != null)
        {
            GUIManager.FriendPanel.UpdatePanel();
        }
    }

    /// <summary>
    /// A list as the server holds it (kind 0: the players recommended).
    /// </summary>
    public void setBuddyList(s2c_get_buddy_res msg)
    {
        if (msg.type == 0)
        {
            _addFriend = msg.buddys;
        }
        else
        {
            _lists[msg.type] = msg.buddys;
        }
        ShowChange();
    }

    /// <summary>
    /// A player made the player its friend: a request to answer, unless it is a friend already.
    /// </summary>
    public void becomeBuddy(s2c_become_buddy msg)
    {
        if (isBuddyInList(socialType.FRIEND, msg.buddy.fcid))
        {
            return;
        }
        _becomeBuddy.RemoveAll(b => b.fcid == msg.buddy.fcid);
        _becomeBuddy.Add(msg.buddy);
        ShowChange();
        if (GUIManager.MainGUIPanel != null)
        {
            // The friend's bottom tip (Pad_MainGUI.OnClickTipFriend hides tip 4, as addBuddy does once no request is
            // left; 5 is the wing's).
            GUIManager.MainGUIPanel.ShowBottomTip(4, true);
        }
    }

    /// <summary>
    /// Who of the friends is online (1) or not (0). The friends screen asks every 3 s, and is shown anew only when
    /// that changed: showing it anew leaves the delete's choosing and closes the options.
    /// </summary>
    public void getOLBuddy(s2c_get_buddy_ol_res msg)
    {
        bool changed = false;
        foreach (msg_buddy_ol ol in msg.buddys)
        {
            msg_buddy b = getBuddyList(socialType.FRIEND).Find(f => f.fcid == ol.fcid);
            if (b != null)
            {
                int online = ol.online ? 1 : (int)PlayerOnlineState.Offline;
                changed |= b.online != online;
                b.online = online;
            }
        }
        if (changed)
        {
            ShowChange();
        }
    }
}
