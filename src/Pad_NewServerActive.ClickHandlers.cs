/*
 * Routes the panel's many button clicks to shared handlers, each with a fixed index, and sends
 * activity requests through the new-server activity data object. NewServerAct holds one activity's
 * id, mode, type and config id, and builds its info request from them. SellItemMgr fills one shop
 * cell from a server item: its price text, how many bundles are left to buy, a sold-out status and
 * the currency mark. It stores that item so a later click can forward a purchase. InitSellItem has
 * to run before a click does anything, because until then ItemStatus stays 0 and the click is
 * ignored.
 */
using UnityEngine;
using System;
using NetSocket.Request;
using System.Linq;
using NetSocket;

public partial class Pad_NewServerActive :PadBase{
    /// <summary>
    /// Plain holder that pairs a level with a rate and has no logic of its own.
    /// </summary>
    public class InvestMent
    {
       public int level;
       public int rate;
    }
    /// <summary>
    /// Record that SortInfosData orders by id.
    /// </summary>
    public class infosData
    {
        public uint level;
        public int bndyb;
        public int earn;
        public int carrlvl;
        public int id;
    }
    /// <summary>
    /// Activity buttons 1 to 4 pass 2 to 5, so each index is one above the button's number.
    /// </summary>
    void OnClickActBtn1()
    {
        ChargeBackClick(2);
    }
    void OnClickActBtn2()
    {
        ChargeBackClick(3);
    }
    void OnClickActBtn3()
    {
        ChargeBackClick(4);
    }
    void OnClickActBtn4()
    {
        ChargeBackClick(5);
    }
    /// <summary>
    /// The unnumbered Content1 button is index 1 and BtnN is N+1, so Btn3 gives 4.
    /// </summary>
    void OnClickContent1Btn()
    {
        Content1Click(1);

    }
    void OnClickContent1Btn1()
    {
        Content1Click(2);

    }
    void OnClickContent1Btn2()
    {
        Content1Click(3);

    }
    void OnClickContent1Btn3()
    {
        Content1Click(4);

    }
 
    /// <summary>
    /// 购买礼包
    /// </summary>
    void OnClickGiftTypeBuyBtn()
    {
       

        BuyContent1Click();
    }

    /// <summary>
    /// Content2 indices start at zero: the unnumbered button is 0 and BtnN is N.
    /// </summary>
    void OnClickContent2Btn()
    {

        Content2GetBtnClick(0);
    }
    void OnClickContent2Btn1()
    {
        Content2GetBtnClick(1);
    }

    void OnClickContent2Btn2()
    {
        Content2GetBtnClick(2);
    }

    void OnClickContent2Btn3()
    {
        Content2GetBtnClick(3);
    }

    void OnClickContent2Btn4()
    {
        Content2GetBtnClick(4);
    }

    void OnClickContent2Btn5()
    {
        Content2GetBtnClick(5);
    }
    

    void OnClickContent3Btn()
    {
        Content3GetClick();
    }
    /// <summary>
    /// Both give buttons share one handler and differ only in the flag, true here and false for
    /// OnClickGive2.
    /// </summary>
    void OnClickGive()
    {
        GiveBtnClcik(true);
    }
    void OnClickGive2()
    {
        GiveBtnClcik(false);
    }

    void OnClickGiveBtn()
    {
        GiveBtnClcikIndex(0);
    }

    void OnClickGiveBtn1()
    {
        GiveBtnClcikIndex(1);
    }

    void OnClickGiveBtn2()
    {
        GiveBtnClcikIndex(2);
    }

    void OnClickGiveBtn3()
    {
        GiveBtnClcikIndex(3);
    }

 
    /// <summary>
    /// 充值礼包领取按钮
    /// </summary>
    void OnClickContent4GiftTypeBtn()
    {
        // The Content4 gift buttons cover indices 0 to 14: the unnumbered one is 0 and BtnN is N.
        Content4GetClick(0);

    }

    void OnClickContent4GiftTypeBtn1()
    {
        Content4GetClick(1);

    }

    void OnClickContent4GiftTypeBtn2()
    {
        Content4GetClick(2);

    }

    void OnClickContent4GiftTypeBtn3()
    {
        Content4GetClick(3);

    }

    void OnClickContent4GiftTypeBtn4()
    {
        Content4GetClick(4);

    }

    void OnClickContent4GiftTypeBtn5()
    {
        Content4GetClick(5);

    }

    void OnClickContent4GiftTypeBtn6()
    {
        Content4GetClick(6);

    }

    void OnClickContent4GiftTypeBtn7()
    {
        Content4GetClick(7);

    }

    void OnClickContent4GiftTypeBtn8()
    {
        Content4GetClick(8);

    }

    void OnClickContent4GiftTypeBtn9()
    {
        Content4GetClick(9);

    }

    void OnClickContent4GiftTypeBtn10()
    {
        Content4GetClick(10);

    }

    void OnClickContent4GiftTypeBtn11()
    {
        Content4GetClick(11);

    }

    void OnClickContent4GiftTypeBtn12()
    {
        Content4GetClick(12);

    }

    void OnClickContent4GiftTypeBtn13()
    {
        Content4GetClick(13);

    }

    void OnClickContent4GiftTypeBtn14()
    {
        Content4GetClick(14);

    }
    /// <summary>
    /// Rect buttons use indices 0 to 7, and the two Content5 give buttons carry on the same range
    /// at 8 and 9, so Content5GetClick has to accept indices up to 9.
    /// </summary>
    void OnClickRect()
    {
        Content5GetClick(0);
    }

    void OnClickRect1()
    {
        Content5GetClick(1);
    }

    void OnClickRect2()
    {
        Content5GetClick(2);
    }

    void OnClickRect3()
    {
        Content5GetClick(3);
    }

    void OnClickRect4()
    {
        Content5GetClick(4);
    }

    void OnClickRect5()
    {
        Content5GetClick(5);
    }

    void OnClickRect6()
    {
        Content5GetClick(6);
    }

    void OnClickRect7()
    {
        Content5GetClick(7);
    }
  

    void OnClickContent5GiveBtn()
    {
        Content5GetClick(8);
    }

    void OnClickContent5GiveBtn1()
    {
        Content5GetClick(9);
    }

    /// <summary>
    /// Content6 get buttons use indices 0 to 6, with BtnN passing N.
    /// </summary>
    void OnClickContent6GetBtn0()
    {
        Content6GetClick(0);
    }
    void OnClickContent6GetBtn1()
    {
        Content6GetClick(1);
    }
    void OnClickContent6GetBtn2()
    {
        Content6GetClick(2);
    }
    void OnClickContent6GetBtn3()
    {
        Content6GetClick(3);
    }
    void OnClickContent6GetBtn4()
    {
        Content6GetClick(4);
    }

    void OnClickContent6GetBtn5()
    {
        Content6GetClick(5);
    }

    void OnClickContent6GetBtn6()
    {
        Content6GetClick(6);
    }

    void OnClickContent6GiveBtn()
    {
        Content6Give();
    }
    /// <summary>
    /// Content7 and Content14 navigation buttons both pass positions 1 to 5, so the two sections
    /// share GotoPosMethod's numbering.
    /// </summary>
    void OnClickContent7GoTo()
    {
        GotoPosMethod(1);
    }

    void OnClickContent7Btn1()
    {
        GotoPosMethod(2);
    }

    void OnClickContent7Btn2()
    {
        GotoPosMethod(3);
    }

    void OnClickContent7Btn3()
    {
        GotoPosMethod(4);
    }

    void OnClickContent7Btn4()
    {
        GotoPosMethod(5);
    }
    void OnClickContent14GoTo()
    {
        GotoPosMethod(1);
    }

     void OnClickContent14Btn1()
     {
         GotoPosMethod(2);
     }

     void OnClickContent14Btn2()
     {
         GotoPosMethod(3);
     }

    void OnClickContent14Btn3()
     {
         GotoPosMethod(4);
     }

    void OnClickContent14Btn4()
     {
         GotoPosMethod(5);
     }
    /// <summary>
    /// 下载外部图片
    /// </summary>
    /// <param name="obj"></param>
    void Create1FromOuterPic(Texture2D obj)
    {
        // Shows the loaded texture on the main background.
        MainBg.mainTexture = obj;
    }

    /// <summary>
    /// The static Content14 get buttons send a fixed mode, type string and id. The non-static ones
    /// send mode 1 "awdact" with the current sg_type, which is why they need an instance.
    /// </summary>
    static void OnClickContent14GetBtn1()
    {
        GameDataManager.lguiNewKfActivityData.SendTitleMessage(3u,"rankact",1,-1);
    }

    static void OnClickContent14GetBtn2()
    {
        GameDataManager.lguiNewKfActivityData.SendTitleMessage(3u, "ybract", 1, -1);
    }

    void OnClickContent14GetBtn3()
    {
        GameDataManager.lguiNewKfActivityData.SendTitleMessage(1u, "awdact", sg_type, -1);
    }

    static void OnClickContent14GetBtn4()
    {
        GameDataManager.lguiNewKfActivityData.SendTitleMessage(3u, "rankact", 12, -1);
    }

    static void OnClickContent14GetBtn5()
    {
        GameDataManager.lguiNewKfActivityData.SendTitleMessage(4u, "rankact", 2, -1);
    }

    void OnClickContent14GetBtn6()
    {
        GameDataManager.lguiNewKfActivityData.SendTitleMessage(1u, "awdact", sg_type, -1);
    }

    static void OnClickContent14GetBtn7()
    {
        GameDataManager.lguiNewKfActivityData.SendTitleMessage(3u, "rankact", 13, -1);
    }

    static void OnClickContent14GetBtn8()
    {
        // Camp 1 sends id 16 and any other camp sends 17.
        GameDataManager.lguiNewKfActivityData.SendTitleMessage(3u, "rankact", PlayerManager.characterInfo.camp != 1 ? 17 : 16, -1);
    }

    void OnClickContent14GetBtn9()
    {
        GameDataManager.lguiNewKfActivityData.SendTitleMessage(1u,"awdact", sg_type, -1);
    }

    static void OnClickContent14GetBtn10()
    {
        GameDataManager.lguiNewKfActivityData.SendTitleMessage(3u, "rankact", 14, -1);
    }

    static void OnClickContent14GetBtn11()
    {
        GameDataManager.lguiNewKfActivityData.SendTitleMessage(3u, "rankact", 3, -1);
    }

    void OnClickContent14GetBtn12()
    {
        GameDataManager.lguiNewKfActivityData.SendTitleMessage(1u, "awdact", sg_type, -1);
    }

    static void OnClickContent14GetBtn13()
    {
        GameDataManager.lguiNewKfActivityData.SendTitleMessage(3u, "rankact", 15, -1);
    }

    static void OnClickContent14GetBtn14()
    {
        GameDataManager.lguiNewKfActivityData.SendTitleMessage(3u, "rankact", 19, -1);
    }

    void OnClickContent14GetBtn15()
    {
        GameDataManager.lguiNewKfActivityData.SendTitleMessage(1u, "awdact", sg_type, -1);
    }

    static void OnClickContent14GetBtn16()
    {
        GameDataManager.lguiNewKfActivityData.SendTitleMessage(3u, "rankact", 18, -1);

    }

    void OnClickContent14GetBtn17()
    {
        GameDataManager.lguiNewKfActivityData.SendTitleMessage(1u, "awdact", sg_type, -1);

    }

    static void OnClickContent14GetBtn18()
    {
        GameDataManager.lguiNewKfActivityData.SendTitleMessage(3u, "rankact", 19, -1);

    }

    static void OnClickContent14GetBtn19()
    {
        GameDataManager.lguiNewKfActivityData.SendTitleMessage(3u, "rankact", 4, -1);
    }

    void OnClickContent14GetBtn20()
    {
        GameDataManager.lguiNewKfActivityData.SendTitleMessage(1u, "awdact", sg_type, -1);
    }
   
    /// <summary>
    /// Radio buttons 0 to 3 forward "onRadio" with their index, and the last two arguments are
    /// always -1.
    /// </summary>
    static void OnClickRadioBtn()
    {
        GameDataManager.lguiNewKfActivityData.evtCallBack("onRadio",0,-1,-1);
    }
    static void OnClickRadioBtn1()
    {
        GameDataManager.lguiNewKfActivityData.evtCallBack("onRadio", 1, -1, -1);
    }

    /// <summary>
    /// Ascending by id, in the comparison form that List.Sort accepts.
    /// </summary>
    static int SortInfosData(infosData a, infosData b)
    {
        return a.id.CompareTo(b.id);
    }

    static void OnClickRadioBtn2()
    {
        GameDataManager.lguiNewKfActivityData.evtCallBack("onRadio", 2, -1, -1);
    }
    static void OnClickRadioBtn3()
    {
        GameDataManager.lguiNewKfActivityData.evtCallBack("onRadio", 3, -1, -1);
    }


    /// <summary>
    /// All three horizontal ratio buttons pass 2, so they behave the same.
    /// </summary>
    private void OnClickHorRatioBtn()
    {
        FirstTitleClick(2);
    }

    private void OnClickHorRatioBtn1()
    {
        FirstTitleClick(2);
    }

    private void OnClickHorRatioBtn2()
    {
        FirstTitleClick(2);
    }

    /// <summary>
    /// The close button calls ShowPad with true.
    /// </summary>
    void OnClickMainPadCloseBtn()
    {
        ShowPad(true);
    }

    private void Create1TestFromOuterPic(Texture2D tex)
    {
        bg.mainTexture = tex;
    }
}

/// <summary>
/// One activity entry; the constructor copies its four arguments into fields unchanged.
/// </summary>
public class NewServerAct
{
    public NewServerActType Type;
    public uint Id;
    public uint Mode;
    public int ClientConfgId;

    public NewServerAct(uint id,uint mode, NewServerActType tpType,int clientConfgId)
    {
        Id = id;
        Mode = mode;
        Type = tpType;
        ClientConfgId = clientConfgId;
    }

    public void SendGetInfo()
    {
        var typeStr = GetTypeStr();

        // Id is cast to int, so a value above int.MaxValue becomes negative.
        GameDataManager.lguiNewKfActivityData.SendTitleMessage(Mode, typeStr, (int)Id, -1);
    }

    public string GetTypeStr()
    {
        var typeStr = string.Empty;

        // Only RechargeRank maps to "ybract"; every other type falls through to "awdact".
        if (Type == NewServerActType.RechargeRank)
        {
            typeStr = "ybract";
        }
        else
        {
            typeStr = "awdact";
        }
        return typeStr;
    }

    /// <summary>
    /// Looks up the database by ClientConfgId, not by Id.
    /// </summary>
    NewServerActiveData[] GetData()
    {
        return SystemManager.database.getNewServerActiveDatasbyType(ClientConfgId);
    }
}


/// <summary>
/// Put on a clickable shop cell; Start connects the click, and InitSellItem must be called with the
/// item before clicks take effect.
/// </summary>
public class SellItemMgr : MonoBehaviour
{

    public GuiBagItem SellItemObj;

    public UILabel ItemNameLab;
    public UILabel ItemPriceLab;
    public UISprite MoneyTypeSpr;

    public UILabel LimitLeftCnt;

    /// <summary>
    /// The item from the last InitSellItem call, passed on unchanged when buying.
    /// </summary>
    private msg_php_itm buyItemt;

    /// <summary>
    /// Currency mark, set by InitSellItem to 1 or 7; 7 also selects the bound-currency sprite.
    /// </summary>
    private int ItemMark = 0;

    /// <summary>
    /// Stays 0 until InitSellItem sets it, and OnClickBuyItem acts only on 1.
    /// </summary>
    private int ItemStatus;  //1 => 正常显示，  -1 => 售罄  ，

    /// <summary>
    /// Bundles of itemCnt units still purchasable.
    /// </summary>
    private int itemLeft = 0;
    /// <summary>
    /// Units per bundle, never below 1, so the divisions in InitSellItem cannot divide by zero.
    /// </summary>
    private int itemCnt = 1;
    // Use this for initialization
    void Start()
    {
        UIEventListener mListener = UIEventListener.Get(this.gameObject);
        if (mListener == null)
            return;

        mListener.onClick = delegate (GameObject o) { OnClickBuyItem(); };
    }

    /// <summary>
    /// 初始化商品信息
    /// </summary>
    /// <param name="itm"></param>
    public void InitSellItem(msg_php_itm itm)
    {
        var nPrices = itm.prices;                //原价
        var nRealprices = itm.real_prices;    //折扣价
        // A cnt of 0 or 1 becomes 1.
        itemCnt = (int)(itm.cnt <= 1?1:itm.cnt);
        var retCnt = getLeftCnt(itm);  //已经购买的数量
        // With no purchase record, retCnt is -1 and the limit is buycnt/itemCnt; buycnt 10 with
        // cnt 2 gives 5. After 4 bought, it is (10-4)/2 = 3.
        itemLeft = retCnt == -1 ? (int)(itm.buycnt / itemCnt) : (int)(itm.buycnt - retCnt) / itemCnt;
        SellItemObj.SetValue((int)itm.id);

        // With no original price only the real price shows, padded with spaces; otherwise the
        // original is wrapped in NGUI [s] strikethrough tags before the real price.
        ItemPriceLab.text = nPrices <= 0 ? (nRealprices + "       ") : ("[s] " + nPrices + " [/s]  " + nRealprices);
        ItemNameLab.text = UIUtility.GetItemColorbyQual((int)SellItemObj.bagItem.info.qual,false) + SellItemObj.bagItem.itemName;
        // No bundles left shows one language entry; otherwise a different entry is shown, followed
        // by the count.
        LimitLeftCnt.text = itemLeft <= 0 ? SystemManager.database.GetLanguagePark("playershop", "playershoplab27") : (SystemManager.database.GetLanguagePark("uihaoli", "uihaolilab21") + itemLeft);

        SellItemObj.ShowSpecialNum(itm.cnt <= 1?"1":itm.cnt.ToString());
        // Depends only on the total limit, not on past purchases: buycnt 1 with cnt 2 gives 0, so
        // the cell counts as sold out.
        ItemStatus = (int)(itm.buycnt / itemCnt) <= 0  ? -1 : 1;
        // Any positive isbndyb selects mark 7, otherwise 1, and the mark is written back into the
        // item so the stored copy carries it.
        ItemMark = itm.isbndyb <= 0 ? 1 : 7;
        MoneyTypeSpr.spriteName = ItemMark == 7 ? "绑元" : "元宝";
        itm.mktp = ItemMark;
        buyItemt = itm;
    }
    //点击自己的物品购买
    public void OnClickBuyItem()
    {
        // Status -1 or 0 ignores the click silently; status 1 with nothing left shows a tip
        // instead of buying.
        if (ItemStatus == 1)
        {
            if (itemLeft > 0)
            {
                // Sends the mark as a string, the remaining bundle count and the stored item.
                GameDataManager.lguiNewKfActivityData._onEvtBack("buyShopAct", ItemMark.ToString(), itemLeft, buyItemt);
            }
            else
            {
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "buyMax"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            }
        }
    }


    /// <summary>
    /// Returns -1 when there is no shop record for the item's racid, or when the record has no
    /// entry for this item id. Otherwise it returns what getBuyBtnCnt reports.
    /// </summary>
    int getLeftCnt(msg_php_itm itm)
    {
        var cnt = GameDataManager.newActivityData.GetShopActInfo(itm.racid);
        if(cnt == null || cnt.shoppingact == null || cnt.shoppingact.Count <= 0)
        {
            return -1;
        }

        var bBuy = false;
        // Linear scan that stops at the first entry whose tpid matches the item id.
        for (int i =0;i < cnt.shoppingact.Count;i++)
        {
            if(cnt.shoppingact[i].tpid == itm.id)
            {
                bBuy = true;
                break;
            }
        }

        if(!bBuy)
        {
            return -1;
        }

        return GameDataManager.newActivityData.getBuyBtnCnt(itm.id,itm.racid);
    }
}
