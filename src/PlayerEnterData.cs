/*
 * Answers level-entry questions from config and player state: which difficulty the character
 * qualifies for, and how many free and purchasable entries a level has. Results come back as
 * Cross.Variant groups keyed "free_cnt" and "buy_cnt" (or "lv" and "max"), except
 * GetLevelTallCntInfo, which sums the two into an int. When the chosen difficulty has a shared
 * cost type, counts come from a general share config and, in GetLevelCntInfo, the player's saved
 * share state; otherwise they come from per-level config or levelData. Each method defers wholly
 * to its XLua hotfix delegate when one is set.
 */
using BehaviorDesigner.Runtime;
using XLua;
using Cross;

public class PlayerEnterData {
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

    private static XLua.__Gen_Hotfix_Delegate274 __Hotfix0_get_lvl_cnt_str;

    private static XLua.__Gen_Hotfix_Delegate10 __Hotfix0_GetDiff;

    private static XLua.__Gen_Hotfix_Delegate1037 __Hotfix0_GetLevelTallCntInfo;

    private static XLua.__Gen_Hotfix_Delegate512 __Hotfix0_GetLevelCntInfo;

    public PlayerEnterData() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor(this);
        }
    }

    public Cross.Variant get_lvl_cnt_str(uint ltpid) {
        if (__Hotfix0_get_lvl_cnt_str != null) {
            return __Hotfix0_get_lvl_cnt_str(this, ltpid);
        }

        // Both counts come from levelData rather than from config.
        int free_cnt = GameDataManager.levelData.get_lvl_residue_cnt(ltpid);
        int buyCnt = GameDataManager.levelData.GetCanBuyCnt(ltpid);
        return APP.createGroup("free_cnt", free_cnt, "buy_cnt", buyCnt);
    }

    public Cross.Variant GetDiff(cfg_level_lvl data) {
        if (__Hotfix0_GetDiff != null) {
            return __Hotfix0_GetDiff(this, data);
        }

        int max = 0;
        int lv = 1;
        if (data == null) {
            return null;
        }

        // lv stays 1 unless an entry with a non-empty attchk passes the character check, and the
        // first passing entry wins. max is the entry count minus one, so three entries give max 2;
        // with no entries the result is lv 1 and max 0.
        if (data.diff_lvl.Count > 0) {
            foreach (var item in data.diff_lvl.ValueList) {
                if (item.attchk.Count > 0 &&
                    checks.is_attchk(item.attchk, PlayerManager.characterInfo, null, false)) {
                    lv = item.lv;
                    break;
                }
            }

            max = data.diff_lvl.ValueList.Count - 1;
        }

        return APP.createGroup("lv", lv, "max", max);
    }

    /// <summary>
    /// Gives the configured ceiling of free plus buyable entries for one difficulty, not what is
    /// left. Example: share config buycnt 2, vipbuycnt 3 and dailyrep 5 give a VIP 5 + 5 = 10 and
    /// anyone else 2 + 5 = 7.
    /// </summary>
    public int GetLevelTallCntInfo(uint ltpid, int diff = 1) {
        if (__Hotfix0_GetLevelTallCntInfo != null) {
            return __Hotfix0_GetLevelTallCntInfo(this, ltpid, diff);
        }

        cfg_level_lvl data = CfgDatabase.svrLevelConfig.get_level_data(ltpid);
        if (data == null) {
            return 0;
        }

        cfg_level_diff_lvl diff_info = data.diff_lvl[diff];
        Cross.Variant var = new Cross.Variant();

        if (diff_info.cost_ch.tp > 0) {
            cfg_level_cost_ch cost_ch = diff_info.cost_ch;
            // Only the first share of the first cost entry selects the share config.
            int share_t = cost_ch.cost[0].share[0].tp;

            cfg_general_level_share gen_cfg = CfgDatabase.svrGeneralConfig.GetLevelShare((uint)share_t);
            if (gen_cfg != null) {
                if (GameDataManager.vipInfoData.isVip()) {
                    var["buy_cnt"] = gen_cfg.buycnt + gen_cfg.vipbuycnt;
                }
                else {
                    var["buy_cnt"] = gen_cfg.buycnt;
                }

                var["free_cnt"] = gen_cfg.dailyrep;
            }
        }
        else {
            if (data.canbuy_enter_lvl_conf.Count > 0) {
                cfg_level_canbuy_enter_lvl_conf lv = data.canbuy_enter_lvl_conf[0];
                var["buy_cnt"] = lv.buycnt;
                // Here VIP status replaces buycnt with vipbuycnt rather than adding the two,
                // unlike the shared branch above.
                if (GameDataManager.vipInfoData.isVip()) {
                    var["buy_cnt"] = lv.vipbuycnt;
                }
            }

            if (data.dalyrep > 0) {
                var["free_cnt"] = data.dalyrep;
            }
            else {
                var["free_cnt"] = 0;
            }
        }

        return var["free_cnt"]._int + var["buy_cnt"]._int;
    }

    //获取关卡次数信息 以及次数上限
    public Cross.Variant GetLevelCntInfo(uint ltpid, int diff = 1) {
        if (__Hotfix0_GetLevelCntInfo != null) {
            return __Hotfix0_GetLevelCntInfo(this, ltpid, diff);
        }

        cfg_level_lvl data = CfgDatabase.svrLevelConfig.get_level_data(ltpid);

        if (data == null) {
            return null;
        }

        // Branches like GetLevelTallCntInfo but reports current counts: free_cnt is the saved
        // cntleft, and buy_cnt is adjusted for VIP status.
        cfg_level_diff_lvl diff_info = data.diff_lvl[diff];

        Cross.Variant var;
        if (diff_info.cost_ch.tp > 0) {
            var = new Cross.Variant();
            cfg_level_cost_ch cost_ch = diff_info.cost_ch;
            int share_t = cost_ch.cost[0].share[0].tp;

            cfg_general_level_share gen_cfg = CfgDatabase.svrGeneralConfig.GetLevelShare((uint)share_t);
            msg_lvlshare lvl_share = GameDataManager.levelData.GetLvlShareByTp((uint)share_t);
            if (lvl_share != null && gen_cfg != null) {
                uint buycnt = lvl_share.buycnt;
                int costbuycnt = 0;
                int maxcost = gen_cfg.buycnt + gen_cfg.vipbuycnt;
                // Only values above -9999999 are used; otherwise costbuycnt stays 0.
                if (lvl_share.costbuycnt > -9999999) {
                    costbuycnt = lvl_share.costbuycnt;
                }

                // buycnt + costbuycnt mixes uint and int, so C# evaluates it as long and a
                // negative costbuycnt lowers the sum instead of wrapping. VIP example: config
                // buycnt 2 and vipbuycnt 3 give maxcost 5; saved buycnt 2 with costbuycnt 1 sums
                // to 3, which is below 5, so buycnt becomes 5.
                if (PlayerManager.characterInfo.vip > 0) {
                    if (buycnt + costbuycnt < maxcost) {
                        buycnt = buycnt + (uint)gen_cfg.vipbuycnt;
                    }
                }
                else {
                    //取消vip之后，超过总次数扣可能为负数
                    if (buycnt + costbuycnt > gen_cfg.buycnt) {
                        // Non-VIP example with config buycnt 2 and vipbuycnt 3: saved buycnt 4
                        // with costbuycnt 1 sums to 5, which exceeds 2, so buycnt drops to 1. A
                        // saved buycnt of 3 is not above 3 and becomes 0, which keeps the uint
                        // from going below zero.
                        if (buycnt > gen_cfg.vipbuycnt) {
                            buycnt = buycnt - (uint)gen_cfg.vipbuycnt;
                        }
                        else {
                            buycnt = 0;
                        }
                    }
                }

                var["buy_cnt"] = buycnt;
                var["free_cnt"] = lvl_share.cntleft;
            }
            else {
                if (gen_cfg != null) {
                    if (PlayerManager.characterInfo.vip > 0) {
                        // With no saved share state, a VIP gets the full sum when either config
                        // count is positive; otherwise 0.
                        if (gen_cfg.buycnt > 0 || gen_cfg.vipbuycnt > 0) {
                            var["buy_cnt"] = (gen_cfg.buycnt + gen_cfg.vipbuycnt);
                        }
                        else {
                            var["buy_cnt"] = 0;
                        }
                    }
                    else {
                        if (gen_cfg.buycnt > 0) {
                            var["buy_cnt"] = gen_cfg.buycnt;
                        }
                        else {
                            var["buy_cnt"] = 0;
                        }
                    }

                    var["free_cnt"] = gen_cfg.dailyrep;
                }
            }
        }
        else {
            //直接探险
            var = get_lvl_cnt_str(ltpid);
        }

        return var;
    }
}
