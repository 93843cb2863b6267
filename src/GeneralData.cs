/*
 * Handles the client side of the player's PK state and quick-bar configuration. Outgoing PK
 * changes are checked against the current level's configuration before a request is sent. Server
 * replies are applied to the character and the main panel through PKStateChange and SetClientConf.
 * The quick-bar list is cached in _clientConf, which stays null until SetClientConf stores a
 * reply.
 */
using System.Collections.Generic;
using NetSocket.Request;
using XLua;

[Hotfix]
public class GeneralData
{
    //s2c_roleconf 广播发送
    public List<msg_quickbar> _clientConf = null;

    //c2s_set_pk_state
    public void SendPKState(uint state, uint tp = 1)
    {
        // If the level configuration rejects the state, nothing is sent and no tip is shown.
        if (CanChangePkState(state))
        {
            // Team and League states need a team or a nonzero clan id, so a tip is shown instead
            // of sending a request that needs them.
            if (state == (uint)PKState.Team && !GameDataManager.teamData.selfHasTeam)
            {
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("pk", "zudui"),
                    PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            }
            else if (state == (uint)PKState.League && PlayerManager.characterInfo._clanid == 0)
            {
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("pk", "menpai"),
                    PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            }
            else
            {
                var request = new c2s_set_pk_state();
                request.tp = tp;
                request.pk_state = state;
                NetworkManager.ClientHandle.Send(request);
            }
        }
    }

    /// <summary>
    /// Looks up the level entry by current level and camp, then the camp's entry for the current
    /// map. A missing entry or lock_ 0 at level scope allows any state. Inside a level, a
    /// nonnegative pkstate is the only allowed state: with pkstate 2, a request for 1 returns
    /// false. The level-scope check runs first, so a map entry with lock_ 0 cannot undo its
    /// rejection.
    /// </summary>
    protected bool CanChangePkState(uint state)
    {
        var cur_mapId = MapManager.Instance.currentId;
        var multiLvlConf = CfgDatabase.clientGeneralConfig.GetMultiLvlConf(GameDataManager.levelData.current_lvl,
            (int)PlayerManager.characterInfo.camp);
        if (multiLvlConf == null || multiLvlConf.lock_ == 0) return true;

        cfg_client_general_diff currLvlConf = null;
        if (multiLvlConf != null)
            if (multiLvlConf.camp.Count > 0)
            {
                for (int i = 0; i < multiLvlConf.camp.Count; i++)
                {
                    cfg_client_general_camp camp = multiLvlConf.camp[i];
                    if (camp.camp_id == (int)PlayerManager.characterInfo.camp)
                    {
                        cfg_client_general_camp campDiff = camp;
                        for (int j = 0; j < campDiff.diff.Count; j++)
                        {
                            if (cur_mapId == campDiff.diff[j].mapid)
                            {
                                currLvlConf = campDiff.diff[j];
                                break;
                            }
                        }

                        // Stops at the first matching camp even if none of its maps matched.
                        break;
                    }
                }
            }

        if (GameDataManager.levelData.in_level)
        {
            if (multiLvlConf != null && multiLvlConf.pkstate >= 0 && state != multiLvlConf.pkstate)
            {
                return false;
            }
        }

        if (currLvlConf == null || currLvlConf.lock_ == 0) return true;

        if (currLvlConf != null)
            if (GameDataManager.levelData.in_level && currLvlConf.pkstate >= 0 && state != currLvlConf.pkstate)
            {
                return false;
            }

        return true;
    }

    /// <summary>
    /// Applies a state locally only and sends nothing.
    /// </summary>
    public void PKStateChange(uint pk_state)
    {
        PlayerManager.characterInfo.SetPKState(pk_state);
        GUIManager.MainGUIPanel.ChangePk((int)pk_state);
    }

    //s2c_roleconf
    public void SetClientConf(List<msg_quickbar> data)
    {
        _clientConf = data;
        PlayerManager.Instance.setClientConfig(_clientConf);
    }

    /// <summary>
    /// Returns null while nothing is cached and sends c2s_get_conf. Every such call sends another
    /// request until SetClientConf stores the reply.
    /// </summary>
    public List<msg_quickbar> getClientConf()
    {
        if (_clientConf == null)
        {
            var request = new c2s_get_conf();
            NetworkManager.ClientHandle.Send(request);
        }

        return _clientConf;
    }

    //c2s_commit_conf
    public void SendSaveQuickbar(List<msg_quickbar> quickBarData)
    {
        // Sends the list as given and leaves _clientConf unchanged.
        var request = new c2s_commit_conf();
        request.quickbar = quickBarData;
        NetworkManager.ClientHandle.Send(request);
    }
}
