/*
 * Shows one shop cell and opens the purchase pad for it. SetInfo stores the entry and runs
 * SetDate, which picks the item id and currency type, fills the shared TempShop and sets the
 * labels. OpenShopitem resets the purchase fields of that same TempShop, attaches an optional
 * callback and passes it on. SetInfo has to run first, or the purchase pad gets an empty TempShop.
 */
using System;
using UnityEngine;
using XLua;
public class shopItem : MonoBehaviour
{
    private ShopItmsInfo _data;
    /// <summary>
    /// One instance per cell, reused on every SetInfo; fields that SetDate skips keep their earlier
    /// values.
    /// </summary>
    private TempShop _tempShop = new TempShop();

    private int _mktp = 1;
    private uint tpid;
    public UILabel itemName;
    public UISprite effect;
    public UILabel effectLabel;
    public UILabel costmoney;
    public UISprite moneytype;
    public GuiBagItem item;
    public UILabel leftcnt;
    public GameObject redPoint;

    private void SetDate()
    {
        // item_id wins over tpid; when both are 0, tpid keeps the value from the previous call.
        if (_data.item_id > 0)
            tpid = _data.item_id;
        else if (_data.tpid > 0)
            tpid = _data.tpid;
        _tempShop.tpid = tpid;
        cfg_var_base conf = CfgDatabase.svrItemConfig.get_item_conf(tpid);

        // The icon is set before the config check, so an unknown id still shows an icon but leaves
        // the labels unchanged.
        item.SetValue((int)tpid);

        if (conf == null)
            return;

        // bndyb is checked before hexp, so an entry with both is priced in bndyb (type 7).
        if (_data.bndyb > 0)
        {
            _mktp = 7;
            _tempShop.mktp = (uint)_mktp;
            _tempShop._moneySpritename = "绑定元宝";
        }
        else if (_data.hexp > 0)
        {
            _mktp = 3;
            _tempShop.mktp = (uint)_mktp;
            _tempShop._moneySpritename = "荣誉";
        }
        else
        {
            _mktp = 1;
            _tempShop.mktp = (uint)_mktp;
            _tempShop._moneySpritename = "元宝";
        }


        if (_data.daycanbuy > 0)
        {
            refreshDayCanBuyText((int)_data.daycanbuy);
        }
        else
        {
            leftcnt.gameObject.SetActive(false);
        }
        if (_data.showeff > 0)
        {
            showeffect((int)_data.showeff);
        }
        else
        {
            effect.gameObject.SetActive(false);
        }

        string Itemname = String.Empty;
        string qualitycolor = "ffffff";

        // Type 3 items get an extra text prefix before the quality colour and name.
        if (conf.GetInt("tp") == 3)
        {
            Itemname = SystemManager.database.GetLanguagePark("tool_tip", "tool_tip_exatt");
            qualitycolor = UIUtility.GetItemColorbyQual(conf.GetInt("qual"), false);
        }
        else
        {
            qualitycolor = UIUtility.GetItemColorbyQual(conf.GetInt("qual"), false);
        }

        _tempShop.itemname = Itemname + qualitycolor + SystemManager.database.GetLanguagePark("itemname", conf.GetInt("id").ToString());

        ShopItmsInfo info2 = GUIManager.PadShop.checkDbmktItem(tpid);
        // When PadShop has a matching entry with stock left, _costmoney is not recalculated and
        // keeps its earlier value.
        if (info2 != null && info2.cntleft > 0)
        {
        }
        else
        {
            _tempShop._costmoney = getMoneyNum(conf);
        }


        costmoney.text = _tempShop._costmoney.ToString();
        itemName.text = _tempShop.itemname;
        moneytype.spriteName = _tempShop._moneySpritename;
    }
    public void SetInfo(ShopItmsInfo data,bool showRed=false)
    {
        _data=data;
        if (_data != null)
        {
            SetDate();
        }

        // Only turns the dot on; it stays on until RemoveRedPoint runs on click.
        if (showRed)
        {
            redPoint.SetActive(true);
        }
    }

    void showeffect(int eff = 0)
    {
        if (effect != null)
        {
            effect.gameObject.SetActive(true);
            if (eff == 1)
            {
                effect.spriteName = "热销";
                effectLabel.text = SystemManager.database.GetLanguagePark(@"effectLabel", "rexiao");
            }
            else if (eff == 2)
            {
                effect.spriteName = "必备";
                effectLabel.text = SystemManager.database.GetLanguagePark(@"effectLabel", "bibei");
            }
            else if (eff == 3)
            {
                effect.spriteName = "限时";
                effectLabel.text = SystemManager.database.GetLanguagePark(@"effectLabel", "xianshi");
            }
            else if (eff == 4)
            {
                effect.spriteName = "赠送";
                effectLabel.text = SystemManager.database.GetLanguagePark(@"effectLabel", "zengsong");
            }
            else
            {
                effect.gameObject.SetActive(false);
            }
        }
    }
    void refreshDayCanBuyText(int num)
    {
        string txt = SystemManager.database.GetLanguagePark("shop", "dayCanBuy");
        int left = GameDataManager.playerFunData.GetItemLeftCanBuyCnt(_tempShop, _mktp);
        // -1 means no tracked remainder, so the daily limit itself is shown; with a limit of 5 and
        // 2 left, 2 is shown.
        if (left != -1)
        {
            txt = DebugTrace.Printf(txt, new string[] { left.ToString() });
        }
        else
        { 
            txt = DebugTrace.Printf(txt, new string[] { num.ToString() });
        }
        leftcnt.text = txt;
        leftcnt.gameObject.SetActive(true);
    }

    private int getMoneyNum(cfg_var_base conf)
    {
        int ret = 0;
        // Reads the price from the field that matches _mktp; for type 1 the config's yb value is
        // used instead of the shop entry.
        switch (_mktp)
        {
            case 7:
                ret = (int)(_data.bndyb);
                break;
            case 3:
                {
                    ret = (int)(_data.hexp);
                    break;
                }
            default:
                ret = conf.GetInt("yb");
                break;

        }
        return ret;
    }

    public void OpenShopitem()
    {
        _tempShop.buyType = @"shop";
        _tempShop.npcid = 0;
        _tempShop.usegold = false;
        _tempShop.gift_cid = -1;
        _tempShop.cnt = 1;
        _tempShop.buydata = null;
        //如果是【累了回村】继续购买
        if (_tempShop.tpid == 44652)
        {
            _tempShop.buyCallback = cancelHuicun;
        }
        else
        {
            _tempShop.buyCallback = null;
        }
        UIToolTipManager.Instance.ShowShopSecondPad(true, _tempShop);
        RemoveRedPoint();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        return;
    }
    static Action dtc;

    void RemoveRedPoint()
    {
        //保存点击过的商品状态在shoppanel里
        if (redPoint.activeSelf)
        {
            redPoint.SetActive(false);
            GUIManager.PadShop.RemoveRedPoint();
        }
    }
    


    static void cancelHuicun()
    {
        GUIManager.ExperiencePanel._selectDeleteItem(44652);
    }
}
