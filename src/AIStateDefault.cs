/*
 * Runs periodic upkeep for the default AI state: HP and MP recovery from potions, potion purchases
 * when none are held, and sending an idle player to a recommended map. process throttles itself on
 * server time, then handles HP and MP the same way, trying eligible recovery items, counting those
 * held, and buying when the count is zero, with a per-resource flag blocking new purchases while
 * one is pending.
 */
using System.Collections.Generic;

using UnityEngine;


public class AIStateDefault : AIStateBase 
{
    /// <summary>
    /// Minimum gap in cur_server_tm units between two runs of process; with _startTm at 0 the first
    /// run needs tm of at least 100.
    /// </summary>
    protected int c_interal = 100;
    protected long _startTm;
    
    /// <summary>
    /// Until server time passes this value, BuyItem is called with its last argument false; each
    /// failed buy pushes it _interval ahead.
    /// </summary>
    protected int _remindTm;
    protected int _interval = 5 * 60 * 1000;

    /// <summary>
    /// Each flag is set before a buy, cleared on failure or by the success callback, and blocks
    /// further buys of that kind meanwhile.
    /// </summary>
    protected bool _buyingHpItemFlag;
    protected bool _buyingMpItemFlag;

    private int BUYSUCCESS = 0;
    private int BUYFAILHINT = 1;
    private int BUYFAIL = 2;

    public AIStateDefault(Cross.Variant par)
    {
        _par = par;
        _startTm = 0;
    }

    public override void process()
    {
        long tm = NetSocket.Connection.cur_server_tm;
        if (tm - _startTm < c_interal)
        {
            return;
        }

        // _startTm is updated only after this check, so an invalid player is checked again on the
        // very next call.
        if (!PlayController.Instance.IsValid())
        {
            return;
        }

        _startTm = tm;

        if (UIUtility.beginAutoGame)
        {
            // Starting auto play clears both pending-buy flags, so purchases are allowed again
            // even if an earlier success callback never ran.
            UIUtility.beginAutoGame = false;
            _buyingHpItemFlag = false;
            _buyingMpItemFlag = false;
        }

        int i = 0;
        bool autoMoveFlag = true;
        int itemCount = 0;
        // Threshold is a fraction of max HP: with autoHp 0.3 and max_hp 1000, potions are used
        // below 300 HP.
        if (_par.ContainsKey("autoHp") && _par["autoHp"]._bool && PlayerManager.characterInfo.hp < GameDataManager.systemData.autoHp * PlayerManager.characterInfo.max_hp)
        {

            List<int> itms = CfgDatabase.clientAiConf.hpRecItms;
            for (i = 0; i < itms.Count; ++i)
            {
                var itmCfg = CfgDatabase.svrItemConfig.get_item_conf((uint)itms[i]);
                if (!checks.is_attchk(itmCfg.GetItemAttchks("attchk"), PlayerManager.characterInfo))
                {
                    continue;
                }

                // The count covers only items visited before a successful use breaks the loop, and
                // items failing their attchk check are skipped.
                itemCount += PlayerManager.bagPacks.GetItemCount(itms[i]);
                if (!PlayController.Instance.components.aiMgr.GetAiStateParam("autoPotion") && GameDataManager.itemData.UseItem(itms[i]))
                {
                    break;
                }
            }

            // Purchasing happens only when no eligible HP item was counted and no HP buy is
            // already pending.
            if (!PlayController.Instance.components.aiMgr.GetAiStateParam("autoBuy"))
            {
                autoMoveFlag = itemCount == 0;
                if (autoMoveFlag && _par.ContainsKey("autoBuyAll") && !_buyingHpItemFlag && GameDataManager.systemData._defaultData["autoBuyAll"]._bool)
                {
                    itms = CfgDatabase.clientAiConf.hpRecItms;
                    for (i = 0; i < itms.Count; ++i)
                    {
                        var itmCfg = CfgDatabase.svrItemConfig.get_item_conf((uint)itms[i]);
                        if (!checks.is_attchk(itmCfg.GetItemAttchks("attchk"), PlayerManager.characterInfo))
                        {
                            continue;
                        }

                        int buyCount = (int)_par["autoBuyHpCnt"];
                        int itmId = itms[i];

                        _buyingHpItemFlag = true;
                        // Example: a failure at tm 1000 sets _remindTm to 301000, so later buys
                        // until then pass false as the last argument.
                        int bret = PlayerManager.bagPacks.BuyItem(itmId, (uint)buyCount, _remindTm < tm);
                        if (bret == BUYFAILHINT || bret == BUYFAIL)
                        {
                            _remindTm = (int)tm + _interval;
                            _buyingHpItemFlag = false;
                        }
                        else if (bret == BUYSUCCESS)
                        {
                            // On success the flag stays set until the success callback for this
                            // item clears it, and no further item is tried.
                            PlayerManager.bagPacks.BuyItemSuccBack((uint)itmId, () => { _buyingHpItemFlag = false; });
                            break;
                        }
                    }

                }
            }
        }

        // Resets the count so the MP decision is not affected by HP items.
        itemCount = 0;
        if (_par.ContainsKey("autoMp") && _par["autoMp"]._bool && PlayerManager.characterInfo.mp < GameDataManager.systemData.autoMp * PlayerManager.characterInfo.max_mp)
        {
            List<int> itms = CfgDatabase.clientAiConf.mpRecItms;
            for (i = 0; i < itms.Count; ++i)
            {
                var itmCfg = CfgDatabase.svrItemConfig.get_item_conf((uint)itms[i]);
                if (!checks.is_attchk(itmCfg.GetItemAttchks("attchk"), PlayerManager.characterInfo))
                {
                    continue;
                }

                itemCount += PlayerManager.bagPacks.GetItemCount(itms[i]);
                if (!PlayController.Instance.components.aiMgr.GetAiStateParam("autoPotion") && GameDataManager.itemData.UseItem(itms[i]))
                {
                    break;
                }
            }

            if (!PlayController.Instance.components.aiMgr.GetAiStateParam("autoBuy"))
            {
                autoMoveFlag = itemCount == 0;
                if (autoMoveFlag && _par.ContainsKey("autoBuyAll") && !_buyingMpItemFlag && GameDataManager.systemData._defaultData["autoBuyAll"]._bool)
                {
                    itms = CfgDatabase.clientAiConf.mpRecItms;

                    for (i = 0; i < itms.Count; ++i)
                    {
                        var itmCfg = CfgDatabase.svrItemConfig.get_item_conf((uint)itms[i]);
                        if (!checks.is_attchk(itmCfg.GetItemAttchks("attchk"), PlayerManager.characterInfo))
                        {
                            continue;
                        }

                        int buyCount = (int)_par["autoBuyMpCnt"];
                        int itmId = itms[i];

                        _buyingMpItemFlag = true;
                        int bret = PlayerManager.bagPacks.BuyItem(itmId, (uint)buyCount, _remindTm < tm);

                        if (bret == BUYFAILHINT || bret == BUYFAIL)
                        {
                            _remindTm = (int)tm + _interval;
                            _buyingMpItemFlag = false;
                        }
                        else if (bret == BUYSUCCESS)
                        {
                            PlayerManager.bagPacks.BuyItemSuccBack((uint)itmId, () => { _buyingMpItemFlag = false; });
                            break;
                        }
                    }
                }
            }
        }

        // Idle check: above level 10, with autoReauto on, standing and idle for over 300 seconds
        // of real time, the player is sent to the map configured for its camp and level.
        if (PlayerManager.characterInfo.level > 10
            && GameDataManager.systemData.autoReauto 
            && PlayController.Instance.ObState == ObjectState.Common_Stand
            && UnityEngine.Time.realtimeSinceStartup - PlayController.Instance.idelTime > 5 * 60)
        {
            cfg_client_general_wm config = CfgDatabase.clientGeneralConfig.getAutoMapByLvl((int)PlayerManager.characterInfo.camp, PlayerManager.characterInfo.level_);
            PlayController.Instance.components.aiMgr.RecommendAuto(config.mapid);
        }
    }
}
