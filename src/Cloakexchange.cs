/*
 * Shows one exchange or compose offer and sends it. SetConvrtInfo reads a mode flag from the
 * Variant ("isCloakConvert", "isLotexptConvert", "isTmgxptConvert", "isActConvert" or
 * "isActiveConvert"), fills the title, icon and description, and sets how many times the offer can
 * be taken. minus, plus, plusToMax and ExchangeItem keep the chosen count between 1 and that
 * maximum. SendMSG checks the flags in the same order as SetConvrtInfo, so it must be called after
 * SetConvrtInfo has stored _curdata. Compose modes go through sendComposeMsg and addToCostItem to
 * a merge request; the point modes send a shop buy and close the panel.
 */
using Cross;
using System;
using System.Collections.Generic;
using UnityEngine;

public class Cloakexchange : MonoBehaviour
{
    public UILabel name;
    public GuiBagItem guibagitem;
    public UIInput ItemCnt;
    public UILabel Desc;
    public UILabel btnName;

    /// <summary>
    /// The Variant last passed to SetConvrtInfo. SendMSG and sendComposeMsg read it, and
    /// sendComposeMsg sets it back to null once the count reaches zero.
    /// </summary>
    private Variant _curdata;
    /// <summary>
    /// Upper bound for _curComposeNum, worked out from what the player holds divided by the cost of
    /// one exchange. It is never below 1.
    /// </summary>
    private int _curComposeMaxNum;
    private int _curComposeNum;
    /// <summary>
    /// The stacks and counts to spend for one merge, rebuilt by addToCostItem on each
    /// sendComposeMsg call.
    /// </summary>
    private List<msg_modcnts> _cost_itmsArr;
    private bool _isCanCompose;

    /// <summary>
    /// A null argument only hides the panel and leaves the old _curdata in place. If no flag
    /// matches, the labels keep their old text but the panel is still shown. If a needed item
    /// config is missing, the method returns without showing the panel.
    /// </summary>
    public void SetConvrtInfo(Variant data)
    {
        if (data == null)
        {
            gameObject.SetActive(false);
            return;
        }
        else
        {
            btnName.text = SystemManager.database.GetLanguagePark("cloakchildshop", "cloakchildshoplab3");
        }
        _curdata = data;

        string descText = string.Empty;
        cfg_var_base first;
        cfg_var_base second;
        string firstName = string.Empty;
        string secondName = string.Empty;
        string firstColor = string.Empty;
        string secondColor = string.Empty;
        int firstId = 0;
        if (data.ContainsKey("isCloakConvert") && data["isCloakConvert"]._bool)
        {
            descText = SystemManager.database.GetLanguagePark("compose", "cloak_convert_text");
            // Only the first cost entry of the recipe is used for the description and for the
            // maximum count.
            cfg_item_itm_merge_grp itmgrp = CfgDatabase.svrItemConfig.getComposeItemData((uint)data["recipeObj"]);
            cfg_item_cost_itm cost = itmgrp.cost_itm[0];
            first = CfgDatabase.svrItemConfig.get_item_conf((uint)cost.itmid);
            second = CfgDatabase.svrItemConfig.get_item_conf((uint)data["itemid"]);
            if (first == null || second == null)
            {
                return;
            }
            firstName = SystemManager.database.GetLanguagePark("itemname", cost.itmid.ToString());
            secondName = SystemManager.database.GetLanguagePark("itemname", data["itemid"]._str);
            firstColor = UIUtility.GetItemColorbyQual(first.GetInt("qual"), false);
            secondColor = UIUtility.GetItemColorbyQual(second.GetInt("qual"), false);
            firstId = cost.itmid;
            int ownedCount = PlayerManager.bagPacks.GetItemCount(firstId);
            // Integer division gives whole exchanges only. For example, 7 owned with a cost of 3
            // gives 2. With 2 owned, it gives 0, which is then raised to 1, so the stepper always
            // offers at least one exchange even when the player can't afford it.
            _curComposeMaxNum = ownedCount / cost.cnt;
            if (_curComposeMaxNum == 0)
            {
                _curComposeMaxNum = 1;
            }
            _curComposeNum = 1;
            // The description template is filled in this order: target color, target name, cost
            // color, cost name, cost count.
            descText = DebugTrace.Printf(descText, new string[] { secondColor, secondName, firstColor, firstName, cost.cnt.ToString() });
            guibagitem.SetValue(data["itemid"]._int);
            _setTitleName(secondName);
            _setNum(_curComposeNum);
            _setDesc(descText);
        }
        else if (data.ContainsKey("isLotexptConvert") && data["isLotexptConvert"]._bool)
        {
            firstId = data["item_id"]._int;
            descText = SystemManager.database.GetLanguagePark("compose", "lotexp_convert_text");
            first = CfgDatabase.svrItemConfig.get_item_conf((uint)firstId);
            if (first == null)
            {
                return;
            }
            firstName = SystemManager.database.GetLanguagePark("itemname", firstId.ToString());
            firstColor = UIUtility.GetItemColorbyQual(first.GetInt("qual"), false);

            int pointBalance = PlayerManager.characterInfo.lotexpt;

            _curComposeNum = 1;
            // The maximum comes from the lotexpt point balance divided by the per-item price in
            // the data. For example, 250 points at 100 each gives 2.
            _curComposeMaxNum = pointBalance / data["lotexpt"]._int;
            if (_curComposeMaxNum == 0)
            {
                _curComposeMaxNum = 1;
            }
            descText = DebugTrace.Printf(descText, new string[] { firstColor, firstName, (string)data["lotexpt"] });
            guibagitem.SetValue(firstId);
            _setTitleName(firstName);
            _setNum(_curComposeNum);
            _setDesc(descText);
        }
        else if (data.ContainsKey("isTmgxptConvert") && data["isTmgxptConvert"]._bool)
        {
            firstId = data["item_id"]._int;
            descText = SystemManager.database.GetLanguagePark("compose", "tmgxpt_convert_text");
            first = CfgDatabase.svrItemConfig.get_item_conf((uint)firstId);
            if (first == null)
            {
                return;
            }
            firstName = SystemManager.database.GetLanguagePark("itemname", firstId.ToString());
            firstColor = UIUtility.GetItemColorbyQual(first.GetInt("qual"), false);

            int pointBalance = PlayerManager.characterInfo.tmgxpt;

            _curComposeNum = 1;
            // Same rule as the lotexpt mode, but it uses the tmgxpt balance and the "tmgx_pt"
            // price.
            _curComposeMaxNum = pointBalance / data["tmgx_pt"]._int;
            if (_curComposeMaxNum == 0)
            {
                _curComposeMaxNum = 1;
            }
            descText = DebugTrace.Printf(descText, new string[] { firstColor, firstName, (string)data["tmgx_pt"] });
            guibagitem.SetValue(firstId);
            _setTitleName(firstName);
            _setNum(_curComposeNum);
            _setDesc(descText);
        }
        else if (data.ContainsKey("isActConvert") && data["isActConvert"]._bool)
        {
            descText = SystemManager.database.GetLanguagePark("compose", "cloak_convert_text");
            cfg_item_itm_merge_grp itmgrp = CfgDatabase.svrItemConfig.getComposeItemData((uint)data["recipeObj"]);
            cfg_item_cost_itm cost = itmgrp.cost_itm[0];
            first = CfgDatabase.svrItemConfig.get_item_conf((uint)cost.itmid);
            second = CfgDatabase.svrItemConfig.get_item_conf((uint)data["itemid"]);
            if (first == null || second == null)
            {
                return;
            }
            firstName = SystemManager.database.GetLanguagePark("itemname", cost.itmid.ToString());
            secondName = SystemManager.database.GetLanguagePark("itemname", data["itemid"]._str);
            firstColor = UIUtility.GetItemColorbyQual(first.GetInt("qual"), false);
            secondColor = UIUtility.GetItemColorbyQual(second.GetInt("qual"), false);
            firstId = cost.itmid;
            int ownedCount = PlayerManager.bagPacks.GetItemCount(firstId);
            _curComposeMaxNum = ownedCount / cost.cnt;
            if (_curComposeMaxNum == 0)
            {
                _curComposeMaxNum = 1;
            }
            _curComposeNum = 1;
            descText = DebugTrace.Printf(descText, new string[] { secondColor, secondName, firstColor, firstName, cost.cnt.ToString() });
            guibagitem.SetValue(data["itemid"]._int);
            _setTitleName(secondName);
            _setNum(_curComposeNum);
            _setDesc(descText);
        }
        else if (data.ContainsKey("isActiveConvert") && data["isActiveConvert"]._bool)
        {
            descText = SystemManager.database.GetLanguagePark("compose", "cloak_convert_text");
            second = CfgDatabase.svrItemConfig.get_item_conf((uint)data["itemid"]);
            // A missing item config returns quietly, as in the other modes.
            if (second == null)
            {
                return;
            }
            secondName = SystemManager.database.GetLanguagePark("itemname", data["itemid"]._str);
            firstColor = string.Empty;
            secondColor = UIUtility.GetItemColorbyQual(second.GetInt("qual"), false);
            // This mode pays with the dmispt balance. The price per item comes from the general
            // config entry looked up by item id, not from the Variant.
            int pointBalance = PlayerManager.characterInfo.dmispt;

            cfg_general_dmispt_itm_conf conf = CfgDatabase.svrGeneralConfig.GetActiveShopConf((int)data["itemid"]);

            if (conf == null)
            {
                return;
            }
            int tmgxpt = conf.dmispt;
            
            _curComposeMaxNum = pointBalance / tmgxpt;
            if (_curComposeMaxNum == 0)
            {
                _curComposeMaxNum = 1;
            }
            _curComposeNum = 1;
            // There is no cost item here, so the cost color slot is empty and a UI text string
            // takes the cost name slot of the shared template.
            descText = DebugTrace.Printf(descText, new string[] { secondColor, secondName, firstColor, SystemManager.database.GetLanguagePark("ui_text", "mdlg_welfare_act_3"), tmgxpt.ToString() });
            guibagitem.SetValue(data["itemid"]._int);
            _setTitleName(secondName);
            _setNum(_curComposeNum);
            _setDesc(descText);
        }
        gameObject.SetActive(true);
    }

    private void _setTitleName(string txt)
    {
        if (name != null)
        {
            name.text = txt;
        }
    }

    private void _setNum(int number)
    {
        if (ItemCnt != null)
        {
            ItemCnt.value = number.ToString();
        }
    }

    private void _setDesc(string txt)
    {
        if (Desc != null)
        {
            Desc.text = txt;
        }
    }

    /// <summary>
    /// The count never goes below 1. The field is rewritten and the click sound plays even when the
    /// count doesn't change.
    /// </summary>
    public void minus()
    {
        if (_curComposeNum > 1)
        {
            _curComposeNum--;
        }
        _setNum(_curComposeNum);
        GameManager.audioManager.PlayAndCacheSoundWithName("jm_ty_1");
    }
 
    public void plus()
    {
        if (_curComposeNum < _curComposeMaxNum)
        {
            _curComposeNum++;
        }
        _setNum(_curComposeNum);
        GameManager.audioManager.PlayAndCacheSoundWithName("jm_ty_1");
    }
 
    /// <summary>
    /// Jumps straight to the maximum. If the count is already at or above it, the count is left as
    /// it is.
    /// </summary>
    public void plusToMax()
    {
        if (_curComposeNum < _curComposeMaxNum)
        {
            _curComposeNum = _curComposeMaxNum;
        }
        _setNum(_curComposeNum);
        GameManager.audioManager.PlayAndCacheSoundWithName("jm_ty_1");
    }

    /// <summary>
    /// The typed value is read back because the player can edit the input directly. Non-numeric
    /// text makes Convert.ToInt32 throw a FormatException. Values are clamped only from above, so 0
    /// or a negative number passes through, and each send branch then does nothing because it
    /// requires at least 1.
    /// </summary>
    public void ExchangeItem()
    {
        int typedCount = Convert.ToInt32(ItemCnt.value);
        if (typedCount > _curComposeMaxNum)
        {
            typedCount = _curComposeMaxNum;
        }
        _curComposeNum = typedCount;
        _setNum(_curComposeNum);
        SendMSG();
        GameManager.audioManager.PlayAndCacheSoundWithName("jm_ty_1");
    }

    /// <summary>
    /// The first flag found true picks the action. Compose modes lower the count by one and set
    /// cur_recipe to this recipe before sendComposeMsg, which lets its recipe check pass.
    /// </summary>
    public void SendMSG()
    {

        if (_curdata!=null)
        {
            if (_curdata.ContainsKey("isCloakConvert") && _curdata["isCloakConvert"]._bool)
            {
                if (_curComposeNum >= 1)
                {
                    _curComposeNum--;
                    PlayerManager.bagPacks.cur_recipe = _curdata["recipe"]._int;
                    sendComposeMsg();
                }
            } 
            else if (_curdata.ContainsKey("isLotexptConvert") && (bool)_curdata["isLotexptConvert"])
            {
                buyLotexpItem(_curdata);
            }
            else if (_curdata.ContainsKey("isTmgxptConvert") && (bool)_curdata["isTmgxptConvert"])
            {
                buydefItem(_curdata);
            }
            else if (_curdata.ContainsKey("isActConvert") && _curdata["isActConvert"]._bool)
            {
                if (_curComposeNum >= 1)
                {
                    _curComposeNum--;
                    PlayerManager.bagPacks.cur_recipe = _curdata["recipe"]._int;
                    sendComposeMsg();
                }
            }
            else if (_curdata.ContainsKey("isActiveConvert") && _curdata["isActiveConvert"]._bool)
            {
                BuyActiveItem(_curdata);
            }
        }

        
    }
    /// <summary>
    /// Buys the chosen count of "item_id" as a CPTW-type shop purchase, then hides the panel.
    /// Nothing happens when the count is below 1.
    /// </summary>
    protected void buydefItem(Variant data)
    {
        if (_curComposeNum >= 1)
        {
            int itmid = data["item_id"]._int;
            PlayerManager.bagPacks.BuyItemNormal(0, (uint)itmid, (uint)_curComposeNum, (uint)shop_sell_type.SELLTYPE_CPTW, -1);
            Close();
        }
    }

    /// <summary>
    /// Same as buydefItem but sends the OTHER sell type, and is used for the lotexpt exchange.
    /// </summary>
    protected void buyLotexpItem(Variant data)
    {
        if (_curComposeNum >= 1)
        {
            int itmid = data["item_id"]._int;
            PlayerManager.bagPacks.BuyItemNormal(0, (uint)itmid, (uint)_curComposeNum, (uint)shop_sell_type.SELLTYPE_OTHER, -1);
            Close();
        }
    }
    /// <summary>
    /// This mode reads the item from "itemid" rather than "item_id" and buys with the DMIS sell
    /// type.
    /// </summary>
    protected void BuyActiveItem(Variant data)
    {
        if (_curComposeNum >= 1)
        {
            int itmid = data["itemid"]._int;
            PlayerManager.bagPacks.BuyItemNormal(0, (uint)itmid, (uint)_curComposeNum, (uint)shop_sell_type.SELLTYPE_DMIS, -1);
            Close();
        }
    }

    public void Close()
    {
        gameObject.SetActive(false);
        GameManager.audioManager.PlayAndCacheSoundWithName("jm_ty_1");
    }

    /// <summary>
    /// The merge is sent only when cur_recipe matches this offer's recipe or is -1. The panel
    /// closes after sending. Once the count drops to zero or below, _curdata is cleared, so a later
    /// SendMSG does nothing until SetConvrtInfo runs again.
    /// </summary>
    public void sendComposeMsg()
    {
        if (_curdata == null)
        {
            PlayerManager.bagPacks.cur_recipe = -1;
            return;
        }

        cfg_item_itm_merge_grp grp = CfgDatabase.svrItemConfig.getComposeItemData((uint)_curdata["recipeObj"]);
        // Builds _cost_itmsArr from the recipe's cost list for a single merge before the request
        // uses it.
        addToCostItem(grp.cost_itm);
        if (PlayerManager.bagPacks.cur_recipe == _curdata["recipe"]._uint ||
            PlayerManager.bagPacks.cur_recipe == -1)
        {
            GUIManager.ComposePanel.itm_merge(_curdata["recipe"]._uint, null, _cost_itmsArr);
            Close();
        }
        if (_curComposeNum <= 0)
        {
            _curdata = null;
        }

    }

    //检测一个配方需要消耗的物品，用绑定物品来填充，将unbnd的物品放到后面当做最后才减少的物品
    protected void addToCostItem(List<cfg_item_cost_itm> arr)
    {
        // For each cost entry, bound stacks are used up first and unbound stacks only if the bound
        // ones fall short. A stack larger than or equal to the amount still needed gives just that
        // amount and ends the entry. For example, needing 5 with bound stacks of 3 and 4 takes 3
        // and then 2, and never touches unbound stacks. Bound stacks totalling 3 with an unbound
        // stack of 10 take 3 bound and then 2 unbound.
        int arrLen = arr.Count;

        _cost_itmsArr = new List<msg_modcnts>();

        for (int i = 0; i < arrLen; i++)
        {
            List<BagItem> BagItemArr = PlayerManager.bagPacks.getItemarrByTpid((uint)arr[i].itmid); //需要消耗的物品

            int itmCount = arr[i].cnt;//总共需要消耗的物品个数
            List<BagItem> bindItemArr = new List<BagItem>();
            List<BagItem> unBindItemArr = new List<BagItem>();
        
            for (int j = 0; j < BagItemArr.Count; j++)
            {
                BagItem bagItm = BagItemArr[j];
                if (bagItm.info.bnd)
                {
                    bindItemArr.Add(bagItm);
                }
                else
                {
                    unBindItemArr.Add(bagItm);
                }
            }
            // Set when the bound stacks alone covered the full amount, so the unbound pass is
            // skipped.
            bool isBreak = false;
            for(int j = 0; j < bindItemArr.Count; j++)
            {
                BagItem bagItm = bindItemArr[j];
                if (itmCount > bagItm.info.cnt)
                {
                    msg_modcnts itembag = new msg_modcnts();
                    itembag.cnt = bagItm.info.cnt;
                    itembag.id = bagItm.info.id;
                    _cost_itmsArr.Add(itembag);

                    itmCount -= (int)bagItm.info.cnt;
                }
                else 
                {
                    msg_modcnts itembag = new msg_modcnts();
                    itembag.cnt = (uint)(itmCount);
                    itembag.id = bagItm.info.id;
                    _cost_itmsArr.Add(itembag);

                    isBreak = true;
                    break;
                }  
            }
            if (!isBreak)
            {
                for (int j = 0; j < unBindItemArr.Count; j++)
                {
                    BagItem bagItm = unBindItemArr[j];
                    if (itmCount > bagItm.info.cnt)
                    {
                        msg_modcnts itembag = new msg_modcnts();
                        itembag.cnt = bagItm.info.cnt;
                        itembag.id = bagItm.info.id;
                        _cost_itmsArr.Add(itembag);

                        itmCount -= (int)bagItm.info.cnt;
                    }
                    else 
                    {
                        msg_modcnts itembag = new msg_modcnts();
                        itembag.cnt = (uint)(itmCount);
                        itembag.id = bagItm.info.id;
                        _cost_itmsArr.Add(itembag);
                        break;
                    } 
                }
            }
        }
    }

}
