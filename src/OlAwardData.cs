/*
 * Client-side state and request helpers for two reward flows: a list of unclaimed experience
 * entries kept on the player's character info, and online/offline time rewards cached in two
 * fields. Request methods build a message and pass it to NetworkManager.ClientHandle.Send, while
 * the set/on methods take server replies, update the cached state and refresh
 * GUIManager.PadGiftBad. Every method first checks its static XLua hotfix delegate. A non-null
 * delegate replaces the method body and the method returns, except in constructors, where the hook
 * runs and initialization still follows.
 */
using System.Collections.Generic;
using BehaviorDesigner.Runtime;
using XLua;
using Cross;

public class OlAwardData {
    /// <summary>
    /// Holds the last online-award reply together with the local timer reading taken when it
    /// arrived, and exists from construction on.
    /// </summary>
    public olAwardInfoC _olAwardInfo;

    /// <summary>
    /// Cached time-reward reply: on_get_ol_tm_res updates it in place, and GetChaOflTmAwd reads its
    /// ofla_tm.
    /// </summary>
    public NetSocket.Request.s2c_get_ol_tm_res _chaOflTmData;



    /// <summary>
    /// Static hotfix hooks, one per method; once set, a hook takes over that method for every
    /// instance.
    /// </summary>
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

    private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_GetUndoExp;

    private static XLua.__Gen_Hotfix_Delegate30 __Hotfix0_GetUndoExpAwd;

    private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_set_undo_data;

    private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_mode_undo_data;

    private static XLua.__Gen_Hotfix_Delegate1036 __Hotfix0_get_undo_data;

    private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_GetOlAward;

    private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_GetChaOLTm;

    private static XLua.__Gen_Hotfix_Delegate35 __Hotfix0_GetChaOflTmAwd;

    private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_setOlAwardInfo;

    private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_on_get_ol_tm_res;

    public OlAwardData() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor(this);
        }

        // These assignments run after the constructor hook, so they replace anything the hook
        // stored in these fields.
        _olAwardInfo = new olAwardInfoC();
        _chaOflTmData = new NetSocket.Request.s2c_get_ol_tm_res();
    }

    public void GetUndoExp() {
        if (__Hotfix0_GetUndoExp != null) {
            __Hotfix0_GetUndoExp(this);

            return;
        }

        NetSocket.Request.c2s_ply_msg msg = new NetSocket.Request.c2s_ply_msg();
        msg.tp = 40;

        NetworkManager.ClientHandle.Send((msg));
    }

    /// <summary>
    /// cost_tp and exp_tp go into the request unchanged apart from exp_tp's cast to uint;
    /// mode_undo_data later matches the reply's exp_tp against can_get_lst entries.
    /// </summary>
    public void GetUndoExpAwd(int cost_tp, int exp_tp = 0) {
        if (__Hotfix0_GetUndoExpAwd != null) {
            __Hotfix0_GetUndoExpAwd(this, cost_tp, exp_tp);
            return;
        }

        NetSocket.Request.c2s_ply_msg msg = new NetSocket.Request.c2s_ply_msg();
        msg.tp = 41;
        msg.exp_tp = (uint)exp_tp;
        msg.cost_tp = cost_tp;
        NetworkManager.ClientHandle.Send((msg));
    }

    public void set_undo_data(NetSocket.Request.s2c_ply_msg data) {
        if (__Hotfix0_set_undo_data != null) {
            __Hotfix0_set_undo_data(this, data);

            return;
        }

        // A reply without data_lst leaves the stored list and the panel untouched.
        if (data.data_lst != null) {
            PlayerManager.characterInfo.undo_data_ = data.data_lst;
            GUIManager.PadGiftBad.UndoExpRes();
        }
    }

    public void mode_undo_data(NetSocket.Request.s2c_ply_msg value) {
        if (__Hotfix0_mode_undo_data != null) {
            __Hotfix0_mode_undo_data(this, value);

            return;
        }

        // Only the first stored entry is edited; with no entries nothing changes and the panel is
        // not refreshed.
        msg_data_lst data = get_undo_data();

        if (data != null) {
            List<msg_can_get_lst> canGetList = data.can_get_lst;
            // cost_tp 1 or 2 removes only the first entry whose tp equals exp_tp, so entries with
            // tp 1, 2, 2 and exp_tp 2 leave 1, 2. A cost_tp of 3 or 4 empties the whole list, and
            // any other value leaves it as is but still refreshes the panel.
            if (value.cost_tp == 1 || value.cost_tp == 2) {
                for (int i = 0; i < canGetList.Count; i++) {
                    if (canGetList[i].tp == value.exp_tp) {
                        canGetList.RemoveRange(i, 1);
                        break;
                    }
                }
            }
            else if (value.cost_tp == 3 || value.cost_tp == 4) {
                // A new list is assigned instead of clearing, so any holder of the old list keeps
                // its entries.
                data.can_get_lst = new List<msg_can_get_lst>();
            }

            GUIManager.PadGiftBad.UndoExpRes();
        }
    }

    public msg_data_lst get_undo_data() {
        if (__Hotfix0_get_undo_data != null) {
            return __Hotfix0_get_undo_data(this);
        }

        // Null or empty storage yields null, so callers must check the result.
        if (PlayerManager.characterInfo.undo_data_ != null && PlayerManager.characterInfo.undo_data_.Count > 0) {
            return PlayerManager.characterInfo.undo_data_[0];
        }

        return null;
    }

    public void GetOlAward() {
        if (__Hotfix0_GetOlAward != null) {
            __Hotfix0_GetOlAward(this);

            return;
        }

        NetSocket.Request.c2s_get_olawd msg = new NetSocket.Request.c2s_get_olawd();
        NetworkManager.ClientHandle.Send((msg));
    }

    public void GetChaOLTm() {
        if (__Hotfix0_GetChaOLTm != null) {
            __Hotfix0_GetChaOLTm(this);

            return;
        }

        NetSocket.Request.c2s_get_ol_tm msg = new NetSocket.Request.c2s_get_ol_tm();
        msg.tp = 1;

        NetworkManager.ClientHandle.Send((msg));
    }

    public void GetChaOflTmAwd(uint tp) {
        if (__Hotfix0_GetChaOflTmAwd != null) {
            __Hotfix0_GetChaOflTmAwd(this, tp);

            return;
        }

        NetSocket.Request.c2s_get_ol_tm msg = new NetSocket.Request.c2s_get_ol_tm();
        msg.tp = tp;

        // ofl_tm is set only when cached data exists, and ofla_tm is narrowed to int.
        if (_chaOflTmData != null) {
            msg.ofl_tm = (int)_chaOflTmData.ofla_tm;
        }

        NetworkManager.ClientHandle.Send((msg));
    }

    public void setOlAwardInfo(NetSocket.Request.s2c_get_olawd_res msgData) {
        if (__Hotfix0_setOlAwardInfo != null) {
            __Hotfix0_setOlAwardInfo(this, msgData);

            return;
        }

        if (msgData != null) {
            // Stamps the local timer reading at receipt alongside the reply's tmleft; aid is not
            // set here.
            _olAwardInfo.starttime = APP.Instance.timer.getTimer();
            _olAwardInfo.res = msgData.res;
            _olAwardInfo.gid = msgData.gid;
            _olAwardInfo.tmleft = msgData.tmleft;
        }
    }

    public void on_get_ol_tm_res(NetSocket.Request.s2c_get_ol_tm_res msgData) {
        if (__Hotfix0_on_get_ol_tm_res != null) {
            __Hotfix0_on_get_ol_tm_res(this, msgData);

            return;
        }

        if (msgData != null) {
            // Copying field by field keeps the same object, so anything holding a reference to
            // _chaOflTmData sees the new values; a reply object is adopted directly only when
            // nothing is cached.
            if (_chaOflTmData == null) {
                _chaOflTmData = msgData;
            }
            else {
                _chaOflTmData.world_lvl = msgData.world_lvl;
                _chaOflTmData.ofla_tm = msgData.ofla_tm;
                _chaOflTmData.tp = msgData.tp;
                _chaOflTmData.ldol_tm = msgData.ldol_tm;
                _chaOflTmData.ldol_fetched = msgData.ldol_fetched;
                _chaOflTmData.lwol_tm = msgData.lwol_tm;
                _chaOflTmData.lwol_fetched = msgData.lwol_fetched;
                _chaOflTmData.gld_cost = msgData.gld_cost;
                _chaOflTmData.yb_cost = msgData.yb_cost;
                _chaOflTmData.bndyb_add = msgData.bndyb_add;
                _chaOflTmData.bb_add_exp = msgData.bb_add_exp;
                _chaOflTmData.dan_add_exp = msgData.dan_add_exp;
                _chaOflTmData.ol_add_exp = msgData.ol_add_exp;
                _chaOflTmData.awd = msgData.awd;
                _chaOflTmData.item_cnt_cost = msgData.item_cnt_cost;
                _chaOflTmData.item_cnt_other_cost = msgData.item_cnt_other_cost;
            }

            GUIManager.PadGiftBad.InitOffLine(_chaOflTmData);
        }
    }
}

public class olAwardInfoC {
    public int res;

    public uint gid;

    public uint tmleft;

    public int starttime;

    public uint aid;



    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public olAwardInfoC() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor(this);
        }

        // res holds -9999999 until setOlAwardInfo copies the server's value; the other fields
        // start at zero.
        res = -9999999;
    }
}
