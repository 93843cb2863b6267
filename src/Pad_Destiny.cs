/*
 * Runs a card draw panel. ShowPad asks lotteryData to load items and the log for 26,
 * refurbishCount takes a DestinyData and fills each CardAwdItem, and OnClickStart sends a draw,
 * paid with yb once free draws run out. StartEff either reveals all cards at once or plays tweens
 * card by card, with OnNextCardMove and OnNextCardRotOver advancing nowMoveIndex and nowRotIndex
 * and finally showing the get and change buttons. Item changes go through ShowChangeitem and
 * confirmation dialogs that call changeSingleItem or changeAllItem, and GetAwdSuccess resets the
 * cards for the next draw. refreshLog keeps up to 20 broadcast lines for the AllTog labels.
 */
using UnityEngine;
using System.Collections.Generic;

#region item数据
/// <summary>
/// Draw state handed to refurbishCount; when tmp_awd is set it wins over alltmp_awd.
/// </summary>
public class DestinyData  
{
    public int type;
    public int count;
    public int needYb;
    public int freecnt;
    public int maxcnt;
    public int daycnt;
    //下面两个List select one;
    public List<msg_lottery_all_tmp_awd> alltmp_awd;
    public List<msg_lottery_tmp_awd> tmp_awd;
}
#endregion

public class Pad_Destiny : PadBase
{
    public UITexture MainBg;
    public GameObject[] effCard;
    public GameObject[] CardItem;
    public GameObject CardEffList;
    public GameObject CardItemList;
    public GameObject GetAwdBtn;
    public GameObject ChangeAwdBtn;
    public GameObject StartBtn;
    public UILabel labCount;
    public Transform AllTog;
    public GameObject ChangeitemPanel;
    public GuiBagItem[] changeItem;
    public UIScrollView changeItemScroll;
    public UILabel scoreNum;
    /// <summary>
    /// Shown only for players who are not VIP, set each time ShowPad opens the pad.
    /// </summary>
    [SerializeField]private GameObject VipMask;
    
    /// <summary>
    /// Broadcast lines, oldest first, capped at 20 by showLogos.
    /// </summary>
    protected List<string> _curLogoArr = new List<string>();

    /// <summary>
    /// Indexes into effCard of the card currently moving and rotating; resettingCard sets both back
    /// to 0.
    /// </summary>
    private ushort nowMoveIndex = 0;
    private ushort nowRotIndex = 0;
    /// <summary>
    /// True while the card-by-card animation runs, which makes StartEff ignore further calls.
    /// </summary>
    private bool _effState = false;

    private DestinyData destinyData;

    [Header("读表")]
#region
    public UILabel[] label; 
#endregion
    /// <summary>
    /// Toggled by ClickCheckBox; when true StartEff reveals the cards without tweens.
    /// </summary>
    private bool isNoEff = false;
    /// <summary>
    /// One local position per card index, filled in OnEnable; ShowChangeitem looks it up by
    /// CardAwdItem.index, so card indexes must stay within 0 to 4.
    /// </summary>
    private Vector3[] changePanelPos;
    #region 方法

    /// <summary>
    /// Card whose item is being changed; set by ShowChangeitem and read inside clickChangeItem's
    /// confirm callback.
    /// </summary>
    private CardAwdItem nowCardItem;

    protected override void Start()
    {
        base.Start();
        // Each label gets the text keyed by "destiny_" plus its index, e.g. label[2] reads
        // destiny_2.
        for (int i = 0; i < label.Length; i++)
        {
            label[i].text = SystemManager.database.GetLanguagePark("ui_text", "destiny_" + i);
        }
    }

    public override void ShowPad(bool isShow)
    {
        base.ShowPad(isShow);
        if (isShow)
        {
            GameDataManager.lotteryData.InitAllItem(26);
            GameDataManager.lotteryData.get_lottery_log(1, 0, 26);
            scoreNum.text = PlayerManager.characterInfo.tmgxpt.ToString();
            VipMask.SetActive(!PlayerManager.characterInfo.isVip);
        }
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        // Rebuilt on every enable; the values are used as ChangeitemPanel's local position.
        changePanelPos = new Vector3[5];
        changePanelPos[0] = new Vector3(53, 363, 0);
        changePanelPos[1] = new Vector3(85, 135, 0);
        changePanelPos[2] = new Vector3(-104, 26, 0);
        changePanelPos[3] = new Vector3(-287, 135, 0);
        changePanelPos[4] = new Vector3(-256, 363, 0);

        UIEventListener.Get(ChangeAwdBtn).onClick = OnClickOneKeyChangeItem;

        // The texture arrives through a callback; a null result leaves MainBg unchanged. OnDisable
        // unloads the same name.
        LuaHelper.LoadTexture("tmgxbg", _setBGTexeutre);
    }

    void _setBGTexeutre(Texture2D txt)
    {
        if (txt != null)
        {
            MainBg.mainTexture = txt;
        }
    }

    public void RefreshScore()
    {
        scoreNum.text = PlayerManager.characterInfo.tmgxpt.ToString();
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        LuaHelper.UnloadObject("tmgxbg",false);
    }

    void Update()
    {

    }

    /// <summary>
    /// Swaps the effect object at nowRotIndex for its item card; after the last card it enables
    /// both buttons and clears _effState. The index keeps growing past the end, so extra calls
    /// change nothing until resettingCard.
    /// </summary>
    public void OnNextCardRotOver()
    {
        if (nowRotIndex < effCard.Length)
        {
            effCard[nowRotIndex].SetActive(false);
            CardItem[nowRotIndex].SetActive(true);
            if (nowRotIndex == effCard.Length - 1)
            {
                ChangeAwdBtn.SetActive(true);
                GetAwdBtn.SetActive(true);
                _effState = false;
            }
        }
        nowRotIndex++;
    }

    void WaitOpen() 
    { 
    }

    //设置下一个卡 的动画
    public void OnNextCardMove()
    {
        nowMoveIndex++;
        if (nowMoveIndex < effCard.Length)
        {
            effCard[nowMoveIndex].GetComponent<TweenPosition>().PlayForward();
            effCard[nowMoveIndex].GetComponent<TweenRotation>().PlayForward();
        }
    }

    public void ClickCheckBox() {
        isNoEff = !isNoEff;
    }

    //开始按钮绑定OnClickStart
    public void OnClickStart()
    {
        // Nothing happens until refurbishCount has stored data.
        if (destinyData == null)
            return;
        int itemid = GameDataManager.lotteryData._isNeedYb(26, 0);
        int cnt = GameDataManager.lotteryData._isCount(26, 0);
        int curcnt = destinyData.count;
        int curfreecnt = destinyData.freecnt;
        int curdaycnt = destinyData.daycnt;
        // With free draws left the draw is sent at once; otherwise yb and count are checked and a
        // confirmation is shown.
        if (curfreecnt <= 0)
        {

            // The dialog's callback clears PadBase's callback state and opens the shop on toggle
            // 2.
            if (PlayerManager.characterInfo.yb < destinyData.needYb)
            {
                UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark("firstcharge", "notenoughmoney"), delegate {
                    PadBase.cachePb = null;
                    PadBase.callback = null;
                    PadBase.needCallBack = true;
                    GUIManager.PadShop.SetCurrentToggle(2);
                    GUIManager.PadShop.ShowPad(true);
                });
                return;
            }
            // A count below 1 returns without any message.
            if (curcnt < 1)
            {
                return;
            }
            else
            {
                // The confirmation text is formatted with needYb as its only argument.
                string confirmStr = DebugTrace.Printf(SystemManager.database.GetLanguagePark("tmgx", "confirm_3"), new string[] { destinyData.needYb.ToString() });
                UIToolTipManager.Instance.ShowDialogTip(confirmStr, delegate
                {
                    GameDataManager.lotteryData.lottery(26, cnt, 0);
                });

            }
        }
        else
        {
            GameDataManager.lotteryData.lottery(26, cnt, 0);
        }
    }

    public void refurbishCount(DestinyData destinyData)
    {
        this.destinyData = destinyData;
        // Type 3 leaves labCount as it was. The text joins the freecnt line with ybcost formatted
        // from needYb and count minus freecnt, e.g. count 5 and freecnt 2 give 3.
        if (destinyData.type != 3 && labCount != null)
        {
            labCount.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("tmgx", "freecnt") + "   ", new string[] { destinyData.freecnt.ToString() }) + DebugTrace.Printf(SystemManager.database.GetLanguagePark("tmgx", "ybcost"), new string[] { destinyData.needYb.ToString(), (destinyData.count - destinyData.freecnt).ToString() });
        }
        List<msg_lottery_tmp_awd> tmp_awd = null;
        if (destinyData.tmp_awd != null)
        {
            tmp_awd = destinyData.tmp_awd;
        }
        else if (destinyData.alltmp_awd != null && destinyData.alltmp_awd.Count > 0)
        {
            tmp_awd = destinyData.alltmp_awd[0].tmp_awd;
            SetInitCard();
        }
        if (tmp_awd == null)
            return;
        // tmp_awd must hold at least CardItem.Length entries, since each card reads tmp_awd[i].
        for (int i = 0; i < CardItem.Length; i++)
        {
            CardItem[i].GetComponent<CardAwdItem>().SetIndex(i);
            CardItem[i].GetComponent<CardAwdItem>().setBagItem((int)tmp_awd[i].id);
            int j;
            int count = 0;
            // Counts entries sharing card i's id, itself included; ids 7,7,7,3,3 give counts
            // 3,3,3,2,2, so the first three cards get the badge for 3 or 4 and the last two none.
            for (j = 0; j < tmp_awd.Count; j++)
            {
                if (tmp_awd[i].id == tmp_awd[j].id)
                    count++;
            }
            CardItem[i].GetComponent<CardAwdItem>().setLableIcon(count);
        }
    }

    public void StartEff()
    {
        if (!_effState)
        {
            // This path reveals every card and swaps the buttons without touching _effState.
            if (isNoEff)
            {
                for (int i = 0; i < CardItem.Length; i++)
                {
                    effCard[i].SetActive(false);
                    CardItem[i].SetActive(true);
                }
                StartBtn.SetActive(false);
                ChangeAwdBtn.SetActive(true);
                GetAwdBtn.SetActive(true);
            }
            else
            {

                // resettingCard puts nowMoveIndex at 0, so the tweens start on card 0 and
                // OnNextCardMove takes over from there.
                resettingCard();
                effCard[nowMoveIndex].GetComponent<TweenPosition>().PlayForward();
                effCard[nowMoveIndex].GetComponent<TweenRotation>().PlayForward();
                _effState = true;
                StartBtn.SetActive(false);
            }
        }

    }

    public void GetAwd()
    {
        GameDataManager.lotteryData.GetAwdAllItem(26);
    }

    /// <summary>
    /// Returns the pad to its pre-draw state: only the start button shown, effect cards back in
    /// front, change panel hidden.
    /// </summary>
    public void GetAwdSuccess()
    {
        ChangeAwdBtn.SetActive(false);
        GetAwdBtn.SetActive(false);
        StartBtn.SetActive(true);
        resettingCard();
        ShowChangeitem(false);
    }


    /// <summary>
    /// Shows the stored cards face up with the get and change buttons, skipping any animation.
    /// </summary>
    void SetInitCard()
    {
        for (int i = 0; i < effCard.Length; i++)
        {
            effCard[i].SetActive(false);
            CardItem[i].SetActive(true);
        }
        ChangeAwdBtn.SetActive(true);
        GetAwdBtn.SetActive(true);
        StartBtn.SetActive(false);
    }

    /// <summary>
    /// Tweens are rewound before the effect objects are shown again, so the next StartEff plays
    /// from the beginning.
    /// </summary>
    void resettingCard()
    {
        nowMoveIndex = 0;
        nowRotIndex = 0;
        _effState = false;
        for (int i = 0; i < effCard.Length; i++)
        {
            effCard[i].GetComponent<TweenPosition>().ResetToBeginning();
            effCard[i].GetComponent<TweenRotation>().ResetToBeginning();
            effCard[i].SetActive(true);
            CardItem[i].SetActive(false);
        }
    }

    //换物品页
    public void ShowChangeitem(bool bl, CardAwdItem temp = null)
    {
        // When bl is true, temp must be non-null because its index picks the panel position;
        // closing ignores temp.
        ChangeitemPanel.SetActive(bl);
        if (bl)
        {
            nowCardItem = temp;
            ChangeitemPanel.transform.localPosition = changePanelPos[temp.index];
            setChangeItemData();
            // Scrolls the item list back to its start each time the panel opens.
            changeItemScroll.SetDragAmount(0f,0f,false);
        }
    }

    void setChangeItemData()
    {
        // Slot 0 takes the first "tmgx_item" value; slots from 1 take "tmgxi_tems" shifted by one,
        // so that list needs at least changeItem.Length - 1 entries. Click handlers are attached
        // only once.
        List<int> items = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("tmgx_item");
        if (items != null)
        {
            changeItem[0].SetValue(items[0]);
            if (changeItem[0].ActionOnClick == null)
                changeItem[0].ActionOnClick = clickChangeItem;
        }

        List<int> activitys = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("tmgxi_tems");
        if (activitys != null)
        {
            for (int i = 1; i < changeItem.Length; i++)
            {
                changeItem[i].SetValue(activitys[i-1]);
                if (changeItem[i].ActionOnClick == null)
                    changeItem[i].ActionOnClick = clickChangeItem;
            }
        }
    }

    private void clickChangeItem(GuiBagItem bg)
    {
        // Grays every slot, then ungrays the clicked one to mark the choice.
        clerItemState();
        bg.SetIconSpriteGray(false);

        // The lottery config is cached on lotteryData.obj on first use; the cost comes from the
        // first lot_cnt entry.
        if (GameDataManager.lotteryData.obj == null)
            GameDataManager.lotteryData.obj = CfgDatabase.svrGeneralConfig.get_lottery(26);
        List<cfg_general_lot_cnt> lot_cnt = GameDataManager.lotteryData.obj.lot_cnt;
        cfg_general_lot_cnt _lot_cnt = lot_cnt[0];
        cfg_general_change_cost _chang_cost = _lot_cnt.change_cost;
        string fromItem = SystemManager.database.GetLanguagePark("itemname", nowCardItem.tpid.ToString());
        string toItem = SystemManager.database.GetLanguagePark("itemname", bg.bagItem.info.tpid.ToString());
        string confirmStr = DebugTrace.Printf(SystemManager.database.GetLanguagePark("tmgx", "confirm_1"), new string[] { _chang_cost.ybcost.ToString(), fromItem, toItem });
        // The dialog shows ybcost with the current and chosen item names; confirming sends this
        // card's index and the chosen tpid.
        UIToolTipManager.Instance.ShowDialogTip(confirmStr, delegate
        {
            GameDataManager.lotteryData.changeSingleItem(26, nowCardItem.index, (int)bg.bagItem.info.tpid);
        });
    }

    private void OnClickOneKeyChangeItem(GameObject go)
    {
        List<int> items = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("tmgx_item");
        // itemid stays 0 when the config list is missing or empty.
        int itemid = 0;
        if (items != null && items.Count > 0)
        {
            itemid = items[0];
        }
        if (GameDataManager.lotteryData.obj == null)
            GameDataManager.lotteryData.obj = CfgDatabase.svrGeneralConfig.get_lottery(26);
        List<cfg_general_lot_cnt> lot_cnt = GameDataManager.lotteryData.obj.lot_cnt;
        cfg_general_lot_cnt _lot_cnt = lot_cnt[0];
        cfg_general_change_cost _chang_cost = _lot_cnt.change_cost;

        // Counts cards whose tpid differs from itemid, leaving card 0 out for non-VIP players;
        // five non-matching cards for a non-VIP give 4, so the cost shown is total_ybcost times 4.
        int count = 0;
        for (int i = 0; i < CardItem.Length; i++)
        {
            if (itemid != CardItem[i].GetComponent<CardAwdItem>().tpid)
            {
                count++;
                if (i == 0 && !PlayerManager.characterInfo.isVip) //vip才可以用幸运魔法书
                    count--;
            }
        }

        string confirmStr = DebugTrace.Printf(SystemManager.database.GetLanguagePark("tmgx", "confirm_2"), new string[] { (_chang_cost.total_ybcost * count).ToString()});
        UIToolTipManager.Instance.ShowDialogTip(confirmStr, delegate
        {
            GameDataManager.lotteryData.changeAllItem(26, true, itemid);
        });
        // The change panel closes at once, before the dialog is answered.
        ShowChangeitem(false);
    }

    void clerItemState()
    {
        for (int i = 0; i < changeItem.Length; i++)
        {
            changeItem[i].SetIconSpriteGray(true);
        }
    }

    //点击关闭
    public void OnClose()
    {
        ShowPad(false);
    }

    //换物品界面关闭按钮
    public void OnCloseChangeItem()
    {
        ShowChangeitem(false);
    }

    //点击兑换
    public void OnClickExchange() {
        // Clears PadBase's callback state before opening the exchange pad, as the shop path in
        // OnClickStart does.
        PadBase.cachePb = null;
        PadBase.callback = null;
        PadBase.needCallBack = true;
        GUIManager.pad_DestinyExchange.ShowPad(true);
    }

    /// <summary>
    /// Last log id received; refreshLog keeps the old value when curid is 0.
    /// </summary>
    uint _curid = 0;
    public void refreshLog(uint curid, List<msg_lotterylogs> logs)
    {
        if (curid > 0)
        {
            _curid = curid;
        }

        showLogos(logs);
    }

    /// <summary>
    /// Fills the first low.Count child labels and hides the rest; low must not hold more lines than
    /// AllTog has children.
    /// </summary>
    void ShowAllLog(List<string> low)
    {
        if (low == null)
        {
            return;
        }
        for (int i = 0; i < low.Count; i++)
        {
            AllTog.GetChild(i).GetComponent<UILabel>().text = low[i];
            AllTog.GetChild(i).gameObject.SetActive(true);
        }
        for (int i = low.Count; i < AllTog.childCount; i++)
        {
            AllTog.GetChild(i).gameObject.SetActive(false);
        }
    }

    protected void showLogos(List<msg_lotterylogs> logs)
    {
        int i = 0;
        int j = 0;
        // Rebuilt from scratch on every call, so only the given logs count.
        _curLogoArr.Clear();

        for (i = 0; i < logs.Count; i++)
        {
            msg_lotterylogs log = logs[i];

            bool isVip = false;
            bool isShow = true;
            if (log == null) continue;

            string temp = SystemManager.database.GetLanguagePark("lottery", "gaming_items_show");
            string Name = log.name;
            int cnt = (int)log.cnt;
            uint tpid = log.tpid;

            // An empty name stands for the player, so their own name is used.
            if (Name.IsNullOrEmpty())
            {
                Name = PlayerManager.characterInfo.name;
                isVip = true;
            }

            cfg_var_base base_item = CfgDatabase.svrItemConfig.get_item_conf(tpid);
            if (base_item == null)
            {
                continue;
            }

            //广播的品质限制
            int IDMin = CfgDatabase.clientGeneralConfig.GetCommonConfInt("qullit");
            string ItemName = SystemManager.database.GetLanguagePark("itemname", base_item.GetInt("id").ToString());
            int ItemGrade = base_item.GetInt("qual");
            if (ItemGrade < IDMin)
            {
                isShow = false;
            }

            //强制广播道具
            List<int> list = CfgDatabase.clientGeneralConfig.GetCommonConfIntListForce("lottery_need_show_item");
            for (int k = 0; k < list.Count; k++)
            {
                if (list[k] == tpid)
                {
                    isShow = true;
                    break;
                }
            }

            string color = "ffffff";
            color = UIUtility.GetItemColorbyQual(ItemGrade, false);

            // Each line is the name, the tinted template, a newline, then the item name prefixed
            // with its quality color.
            string itemText = color + ItemName;
            temp = "[e5d273]" + temp;
            string str = Name + temp + "\n" + itemText;

            if (isShow)
            {
                // Each shown log adds cnt copies, and only when lolvl is 26; at 20 entries the
                // oldest is dropped first, so the newest 20 remain.
                for (j = 0; j < cnt; j++)
                {
                    if (log.lolvl == 26)
                    {
                        if (_curLogoArr.Count >= 20)
                        {
                            _curLogoArr.RemoveAt(0);
                        }
                        _curLogoArr.Add(str);
                    }
                }
            }
        }
       
        // Labels update only while the pad is shown; otherwise the lines just stay in _curLogoArr.
        if (IsShow())
        {
            ShowAllLog(_curLogoArr);

        }
    }

    /// <summary>
    /// Shows the help tip and plays the button sound.
    /// </summary>
    public void OnClickBtnRemark()
    {
        string strTip = string.Empty;
        {
            strTip = SystemManager.database.GetLanguagePark("tmgx", "tips_1");
        }
        UIToolTipManager.Instance.ShowHelpTip(strTip);

        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true); 
    }
    #endregion 

}
