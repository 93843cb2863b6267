using System.Collections.Generic;
using NetSocket.Request;

/// <summary>
/// The player's titles (achievements): the ones it has and the ones worn; wearing and taking off.
/// </summary>
public class AchivesData
{
    private List<msg_achives> _achives = new List<msg_achives>();

    public List<msg_achives> GetAchives()
    {
        return _achives;
    }

    /// <summary>
    /// The titles the player has, from its details.
    /// </summary>
    public void SetAchives(List<msg_achives> achs)
    {
        _achives = achs != null ? achs : new List<msg_achives>();
    }

    public void set_cur_archive(uint id, bool active)
    {
        c2s_set_cur_archive msg = new c2s_set_cur_archive();
        msg.archiveid = id;
        msg.is_active = active;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void OnAddAchive(s2c_gain_achive msg)
    {
        NetworkManager.ClientHandle.Send(new c2s_get_archives_res());
    }

    /// <summary>
    /// A title put on (newachid) or taken off (oldachid): the player's own change updates the worn list and the bag's
    /// titles page.
    /// </summary>
    public void OnActAchiveChange(s2c_cur_archive_change msg)
    {
        if (GUIManager.BagPanel != null && PlayController.Instance != null && msg.iid == PlayController.Instance.IID)
        {
            if (msg.oldachid > 0)
            {
                GUIManager.BagPanel.DeactiveAchive(msg.oldachid);
            }
            if (msg.newachid > 0)
            {
                GUIManager.BagPanel.ActiveAchive(msg.newachid);
            }
        }
    }

    public void OnGetAchiveRes(s2c_get_archives_res msg)
    {
        if (GUIManager.BagPanel != null)
        {
            GUIManager.BagPanel.refreshAchiveData();
        }
    }

    /// <summary>
    /// Back from another server's war map: the player's own titles show again.
    /// </summary>
    public void changToMyOldAchive()
    {
        if (PlayController.Instance != null && GUIManager.headsDisplay != null)
        {
            GUIManager.headsDisplay.UpdateHeadDisplay(PlayController.Instance);
        }
    }
}
