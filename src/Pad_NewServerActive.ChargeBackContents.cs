/*
 * The charge-back tabs of the new-server activity screen, plus its seven-day ranking toggles.
 * ChargeBackClick selects a left tab, shows that tab's panel and asks the activity data for the
 * tab's state, mostly through evtCallBack("onRadio", n). The replies come back through the
 * InitContent*, InitContent*Msg* and SetRedGift methods. Each of these returns at once while the
 * screen's GameObject is inactive, and otherwise fills rows, items and button states. The fill
 * methods store what they drew in Content2Msg, ContentMsg, LevelList and CarrlvlList, and the
 * click handlers index into whatever the last fill stored. After a get request, a handler waits
 * DelayAction(20, ...) and reopens its own tab, so the tab's state is asked for again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public partial class Pad_NewServerActive : PadBase
{

    /// <summary>
    /// Maps a ranking type string to the NewServerAct that requests that ranking. Any string not
    /// listed gets the same act as "0".
    /// </summary>
    private NewServerAct GetSendActByType(string type)
    {
        switch(type)
        {
            case "0":
                return new NewServerAct(1, 3, NewServerActType.LevelRank, 3);
            case "1":
                return new NewServerAct(1, 3, NewServerActType.RechargeRank, 7);
            case "3":
                return new NewServerAct(4, 2, NewServerActType.SingleWinnnerRank, 4);
            case "5":
                // For type "5", the id follows the player's camp: camp 1 gets 16, and every other
                // camp value gets 17.
                var id = PlayerManager.characterInfo.camp == 1 ? 16u : 17u;
                return new NewServerAct(id, 3, NewServerActType.ClanWarRank, 5);
            case "7":
                return new NewServerAct(3, 3, NewServerActType.ForceWarRank, 8);
            case "9":
                return new NewServerAct(19, 3, NewServerActType.CostRank, 13);
            case "10":
                return new NewServerAct(18, 3, NewServerActType.CombptRank, 12);
            case "11":
                return new NewServerAct(4, 3, NewServerActType.AddGrpRank, 11);
            default:
                return new NewServerAct(1, 3, NewServerActType.LevelRank, 3);
        }
    }


    /// <summary>
    /// Reacts only to a toggle of group 311 that is being switched on. Its name must be a day
    /// index, which becomes SevenServerTp; for example, a toggle named "2" sets SevenServerTp to 2.
    /// Then the first small toggle is forced on and ButtonChange reads the small type from it.
    /// </summary>
    void SevenLeftToggleValueChange()
    {
        if (UIToggle.current != null && UIToggle.current.value && UIToggle.current.group == 311)
        {
            // The names compared are "0" up to Length-1, so a toggle named anything else changes
            // nothing.
            for (uint i = 0; i < SevenDayToggles.Length; i++)
            {
                if (UIToggle.current.name == i.ToString())
                {
                    SevenServerTp = i;
                    SevenDaySmallToggles[0].Set(true);
                    ButtonChange();
                }
                
            }
        }
    }

    /// <summary>
    /// Takes SevenServerSmallTp from the name of a small toggle that is on. If several are on, the
    /// last one in array order wins; if none is on, the value is unchanged. A name that is not a
    /// number makes Convert.ToUInt32 throw.
    /// </summary>
    public void ButtonChange()
    {
        for (int i = 0; i < SevenDaySmallToggles.Length; i++)
        {
            if (SevenDaySmallToggles[i].value)
            {
                SevenServerSmallTp = Convert.ToUInt32(SevenDaySmallToggles[i].name);
            }
        }
    }

    public void SetSevenDayAct(int id,int mode,string type,third_mode info,ybract ybact = null)
    {
        if (RankDic != null)
        {
            var found = false;
            foreach(var dayEntry in RankDic)
            {
                var day = dayEntry.Key;
                var dayActs = dayEntry.Value;
                foreach(var actEntry in dayActs)
                {
                    var actIndex = actEntry.Key;
                    var newServerAct = actEntry.Value;
                    if(newServerAct.Id == id && newServerAct.Mode == mode && newServerAct.GetTypeStr() == type)
                    {
                        found = true;
                        break;
                    }
                }
                if (found)
                    break;
            }
        }
    }

    public void SetData(NewServerAct data,third_mode info,ybract ybact)
    {
    }

    private void TransfromData()
    {
        
    }

    /// <summary>
    /// Opens the charge-back tab with this index, just as clicking its left button does.
    /// </summary>
    public void setIndex(int index)//新版本服务器活动N天返利
    {
        ChargeBackClick(index);
    }

    public void ChargeBackClick2()
    {
        ChargeBackClick(1);
    }

    /// <summary>
    /// Tab indices are compared with NewSingleActType values. Each tab asks for its own onRadio
    /// number, and these differ from the tab indices: BugGift asks 0, FirstRecharge 1, RechargeBack
    /// 2, Consecutive 3 and FatalDraw 4.
    /// </summary>
    void ChargeBackClick(int index)
    {
        // Selects the button at index and moves the shared frame under it at (0, 3, 0); every
        // other button is deselected and its panel hidden. ChargeBackContent must have at least as
        // many entries as ChargeBackLeftButton. An index outside the array leaves every tab
        // deselected.
        for (int i = 0; i < ChargeBackLeftButton.Length; i++) { if (i == index) { ChargeBackLeftButton[i].spriteName = "侧标一级选中"; ChargeBackLeftButtonFrame.parent = ChargeBackLeftButton[i].transform; ChargeBackLeftButtonFrame.localPosition = new Vector3(0, 3, 0); ChargeBackContent[i].SetActive(true); } else { ChargeBackLeftButton[i].spriteName = "侧标一级非选中"; ChargeBackContent[i].SetActive(false); } }
        if (index == (int)NewSingleActType.LoginGet)//登录有礼
        {
            // The login-gift tab opens the box given by GetGiftBoxStatus(1). Content1Click needs a
            // value from 1 to 4, because it indexes ChargeBackContent1_Btnreds[index - 1].
            int giftBoxStatus = GameDataManager.lguiNewKfActivityData.GetGiftBoxStatus(1);
            Content1Click(giftBoxStatus);
        }
        else if (index == (int)NewSingleActType.BugGift)//超值礼包
        {
            GameDataManager.lguiNewKfActivityData.evtCallBack("onRadio", 0);
        }
        else if (index == (int)NewSingleActType.FirstRecharge)//首充达标--七日礼----3日礼
        {
            firstOpenDay = false;
            GameDataManager.lguiNewKfActivityData.evtCallBack("onRadio", 1);
        }
        else if (index == (int)NewSingleActType.FatalDraw)//首投达标
        {
            // The level-investment backgrounds load before the request, so the panel has its
            // textures whatever the reply holds.
            InitContent4();
            firstOpenLevel = false;
            GameDataManager.lguiNewKfActivityData.evtCallBack("onRadio", 4);
        }
        else if (index == (int)NewSingleActType.RechargeBack)//充值按返
        {
            GameDataManager.lguiNewKfActivityData.evtCallBack("onRadio", 2);
        }
        else if (index == (int)NewSingleActType.Consecutive)
        {
            firstOpenWeek = false;
            GameDataManager.lguiNewKfActivityData.evtCallBack("onRadio", 3);
            // The day rows are filled from the week-investment config right away; each day's
            // button state arrives later through InitContent6Msg.
            InitContent6();
        }

        // SmallType is set after the branches, so it records the last tab opened even when no
        // branch matched.
        SmallType = index;
    }

    /// <summary>
    /// Chooses login-gift box index, from 1 to 4. The activity data's award index is zero-based;
    /// for example, index 3 gives _awdInfoIdx 2. The request is sent before the buttons are
    /// redrawn.
    /// </summary>
    void Content1Click(int index)
    {
        CurrentGiftIndex = index;
        GameDataManager.lguiNewKfActivityData._awdInfoIdx = (uint)(index - 1);
        GameDataManager.lguiNewKfActivityData.SendTitleMessage(9, "shoppingact", 1);
        // All four selection frames are hidden first, so only the chosen box's frame is shown
        // afterwards.
        ChargeBackContent1_Btn1sellect.SetActive(false);
        ChargeBackContent1_Btn2sellect.SetActive(false);
        ChargeBackContent1_Btn3sellect.SetActive(false);
        ChargeBackContent1_Btn4sellect.SetActive(false);

        // The chosen box is drawn at full alpha and the other three at 0.7. Its red dot goes off
        // and its selection frame comes on.
        if (index == 1)
        {
            ChargeBackContent1_Btn1.alpha = 1f;
            ChargeBackContent1_Btn2.alpha = 0.7f;
            ChargeBackContent1_Btn3.alpha = 0.7f;
            ChargeBackContent1_Btn4.alpha = 0.7f;
            ChargeBackContent1_Btn1red.SetActive(false);
            ChargeBackContent1_Btn1sellect.SetActive(true);
        }

        else if (index == 2)
        {
            ChargeBackContent1_Btn1.alpha = 0.7f;
            ChargeBackContent1_Btn2.alpha = 1f;
            ChargeBackContent1_Btn3.alpha = 0.7f;
            ChargeBackContent1_Btn4.alpha = 0.7f;
            ChargeBackContent1_Btn2red.SetActive(false);
            ChargeBackContent1_Btn2sellect.SetActive(true);
        }

        else if (index == 3)
        {
            ChargeBackContent1_Btn1.alpha = 0.7f;
            ChargeBackContent1_Btn2.alpha = 0.7f;
            ChargeBackContent1_Btn3.alpha = 1f;
            ChargeBackContent1_Btn4.alpha = 0.7f;
            ChargeBackContent1_Btn3red.SetActive(false);
            ChargeBackContent1_Btn3sellect.SetActive(true);
        }

        else if (index == 4)
        {
            ChargeBackContent1_Btn1.alpha = 0.7f;
            ChargeBackContent1_Btn2.alpha = 0.7f;
            ChargeBackContent1_Btn3.alpha = 0.7f;
            ChargeBackContent1_Btn4.alpha = 1f;
            ChargeBackContent1_Btn4red.SetActive(false);
            ChargeBackContent1_Btn4sellect.SetActive(true);
        }

        // Clearing the stored flag keeps this box's red dot off in later SetRedGift calls, even
        // while the server still reports the box as ready. An index outside 1 to 4 throws here.
        ChargeBackContent1_Btnreds[index - 1] = false;

        SetChargeTips(0, GameDataManager.lguiNewKfActivityData.ChargeBackRedTips[0]);

        SetRedTips();

    }

    /// <summary>
    /// Draws the chosen box's rewards from arr, read as flat pairs [id, count, id, count, ...].
    /// Content1_Index keeps the box drawn, so a later buy refers to it. When no box is chosen
    /// (CurrentGiftIndex 0), nothing is drawn.
    /// </summary>
    public void InitContent1(List<int> arr, int status)
    {
        if (gameObject.activeSelf == false) { return; }
        Content1_Index = CurrentGiftIndex;
        if (CurrentGiftIndex == 0)
        { return; }
        LoadTextrue(ChargeBackContent1_Texture, "thlb");
        LoadTextrue(ChargeBackContent1_TextureDown, "thlb_" + CurrentGiftIndex);

        for (var i = 0; i < ChargeBackContent1_Item.Length; i++)
        {
            // Integer division drops a trailing unpaired entry. For example, 5 entries fill two
            // items.
            if (i < arr.Count / 2)
            {
                ChargeBackContent1_Item[i].gameObject.SetActive(true);
                ChargeBackContent1_Item[i].SetValue(arr[i * 2]);
                ChargeBackContent1_Item[i].ShowSpecialNum(arr[i * 2 + 1].ToString());
            }
            else
            {
                ChargeBackContent1_Item[i].gameObject.SetActive(false);
            }
        }

        // Status 1 enables the button with the buy label; any other status disables it and shows
        // the bought label.
        ChargeBackContent1_Button.isEnabled = status == 1;

        ChargeBackContent1_ButtonLabel.text = status == 1 ? SystemManager.database.GetLanguagePark("kfact_actname", "ybract_buy") : SystemManager.database.GetLanguagePark("kfact_actname", "ybract_buyed");
    }

    /// <summary>
    /// Takes the four boxes' statuses, where 1 means ready. Only the first call, while
    /// firstSetCBLReds is set, seeds the stored flags. Afterwards a dot shows only while its status
    /// is 1 and its flag has not been cleared by Content1Click.
    /// </summary>
    public void SetRedGift(int status1, int status2, int status3, int status4)
    {
        if (gameObject.activeSelf == false) { return; }
        if (firstSetCBLReds)
        {
            ChargeBackContent1_Btnreds[0] = status1 == 1;
            ChargeBackContent1_Btnreds[1] = status2 == 1;
            ChargeBackContent1_Btnreds[2] = status3 == 1;
            ChargeBackContent1_Btnreds[3] = status4 == 1;
            firstSetCBLReds = false;
        }

        ChargeBackContent1_Btn1red.SetActive(status1 == 1 && ChargeBackContent1_Btnreds[0]);

        ChargeBackContent1_Btn2red.SetActive(status2 == 1 && ChargeBackContent1_Btnreds[1]);

        ChargeBackContent1_Btn3red.SetActive(status3 == 1 && ChargeBackContent1_Btnreds[2]);

        ChargeBackContent1_Btn4red.SetActive(status4 == 1 && ChargeBackContent1_Btnreds[3]);

        // The left tab marker at index 1 follows the raw statuses and ignores the stored flags.
        var anyGiftReady = status1 == 1 || status2 == 1 || status3 == 1 || status4 == 1;
        ChargeBackLeftButtonRed[1].SetActive(anyGiftReady);
    }

    void BuyContent1Click()
    {
        // Sends the box as a zero-based string; for example, Content1_Index 2 sends "1".
        GameDataManager.lguiNewKfActivityData._onEvtBack("buyShopAct", (Content1_Index - 1) + "", 0, null);
    }

    /// <summary>
    /// Draws up to six card rows, and rows beyond six are ignored. arr is kept in Content2Msg, so
    /// the get buttons and ChargeBackContent2_GetBtnMethod can find each row's tp.
    /// </summary>
    public void InitContent2(List<msg_cards> arr)
    {
        if (gameObject.activeSelf == false) { return; }

        LoadTextrue(ChargeBackContent2_Texture, "dbcz");

        Content2Msg = arr;

        for (var i = 0; i < 6; i++)
        {
            if (i < arr.Count)
            {
                ChargeBackContent2_Obj[i].SetActive(true);

                ChargeBackContent2_Title[i].text = SystemManager.database.GetLanguagePark("chargeBack", "page_0") + "         " + arr[i].num;

                // ChargeBackContent2_Item is indexed by award slot first and row second, so [x][i]
                // is award x of row i.
                for (var x = 0; x < ChargeBackContent2_Item.Count; x++)
                {
                    if (x < arr[i].awd.Count)
                    {
                        ChargeBackContent2_Item[x][i].gameObject.SetActive(true);
                        ChargeBackContent2_Item[x][i].SetValue((int)arr[i].awd[x].id);
                        ChargeBackContent2_Item[x][i].ShowSpecialNum(arr[i].awd[x].cnt.ToString());
                    }
                    else
                    {
                        ChargeBackContent2_Item[x][i].gameObject.SetActive(false);
                    }
                }

                ChargeBackContent2_GetTimes[i].gameObject.SetActive(false);

                // The count label shows only when the row has cards, and it shows how many there
                // are.
                if (arr[i].cards != null && arr[i].cards.Count > 0)
                {
                    ChargeBackContent2_GetTimes[i].gameObject.SetActive(true);
                    ChargeBackContent2_GetTimes[i].text = arr[i].cards.Count + SystemManager.database.GetLanguagePark("kfact_actname", "times");
                }

                // A row's get button is enabled for any st except 0.
                ChargeBackContent2_GetBtn[i].isEnabled = arr[i].st == 0 ? false : true;
                ChargeBackContent2_GetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
            }
            else
            {
                ChargeBackContent2_Obj[i].SetActive(false);
            }
        }

    }

    /// <summary>
    /// Ignores clicks before any data arrives and indices outside the stored rows. It sends the
    /// row's tp, then reopens tab 1 after the delay so the rows are requested again.
    /// </summary>
    void Content2GetBtnClick(int index)
    {
        if (Content2Msg == null) { return; }
        if (index < 0 || index >= Content2Msg.Count) { return; }
        GameDataManager.lguiNewKfActivityData.evtCallBack("get", (int)Content2Msg[index].tp);
        DelayAction(20, () =>
        {
            ChargeBackClick(1);
        });
    }

    /// <summary>
    /// Reads only the first entry of arr. The list is stored in ContentMsg, which InitContent5 also
    /// fills, so a later click uses whichever of the two filled it last.
    /// </summary>
    public void InitContent3(List<msg_cards> arr)
    {
        if (gameObject.activeSelf == false) { return; }
        LoadTextrue(ChargeBackContent3_Texture, "mrlc");
        if (arr == null || arr.Count <= 0)
        { return; }
        ContentMsg = arr;
        for (var i = 0; i < ChargeBackContent3_Item.Length; i++)
        {
            if (i < arr[0].awd.Count)
            {
                ChargeBackContent3_Item[i].gameObject.SetActive(true);
                ChargeBackContent3_Item[i].SetValue((int)arr[0].awd[i].id);
                ChargeBackContent3_Item[i].ShowSpecialNum(arr[0].awd[i].cnt.ToString());
            }
            else
            {
                ChargeBackContent3_Item[i].gameObject.SetActive(false);
            }
        }

        // st 0 shows the go button. st 1 shows an enabled get button with the get label. Any other
        // st shows the get button disabled with the login_award_1 label.
        ChargeBackContent3_GoBtn.SetActive(arr[0].st == 0);
        ChargeBackContent3_GetBtn.gameObject.SetActive(arr[0].st != 0);

        ChargeBackContent3_GetBtn.isEnabled = arr[0].st == 1;

        if (arr[0].st == 1)
            ChargeBackContent3_GetBtnLabel.text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
        else ChargeBackContent3_GetBtnLabel.text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");

    }

    void Content3GetClick()
    {
        if (ContentMsg == null) { return; }
        // Claims with the tp of ContentMsg[0], then reopens tab 2 after the delay.
        GameDataManager.lguiNewKfActivityData.evtCallBack("get", (int)ContentMsg[0].tp);
        DelayAction(20, () =>
        {
            ChargeBackClick(2);
        });
    }

    public void SetEffectFalse(bool show)
    {
        // The effect's visibility follows show directly: true shows it.
        ChargeBackContent3_TurnedEffect.SetActive(show);
    }

    public void InitContent4()
    {
        LoadTextrue(ChargeBackContent4_Texture, "sjtz");

        LoadTextrue(ChargeBackContent4_TextureRight, "ljtz");
    }

    public void InitContent4Msg1(string invest, string canInvest)
    {
        if (gameObject.activeSelf == false) { return; }
        ChargeBackContent4_HaveGiveLabel.text = invest;
        ChargeBackContent4_CanGiveLabel.text = canInvest;
    }

    public void InitContent4Msg2(bool status)
    {
        if (gameObject.activeSelf == false) { return; }
        ChargeBackContent4_GiveBtn.isEnabled = status;
    }

    /// <summary>
    /// Fills the investment picks right-aligned into slots 0 to 3, with the last amount in slot 3.
    /// For example, {100, 200} puts "200" in slot 3 and "100" in slot 2, and hides slots 0 and 1.
    /// numarr must hold at most four amounts, or slot goes negative.
    /// </summary>
    public void InitContent4Msg3(List<int> numarr)
    {
        if (gameObject.activeSelf == false) { return; }
        for (int i = 0; i < 4; i++)
        {
            ChargeBackContent4_PopWindow_Item[i].SetActive(false);
        }
        int slot = 3;
        int length = numarr.Count;
        // The background height follows the count, from 226 for four down to 120 for one. Any
        // other count keeps the previous height.
        if (length == 4)
        {
            ChargeBackContent4_PopWindow_Bg.height = 226;
        }
        else if (length == 3)
        {
            ChargeBackContent4_PopWindow_Bg.height = 177;
        }
        else if (length == 2)
        {
            ChargeBackContent4_PopWindow_Bg.height = 134;
        }
        else if (length == 1)
        {
            ChargeBackContent4_PopWindow_Bg.height = 120;
        }

        while (length > 0)
        {
            ChargeBackContent4_PopWindow_Item[slot].SetActive(true);
            ChargeBackContent4_PopWindow_Label[slot].text = "" + numarr[length - 1];
            length--;
            slot--;
        }
    }

    private List<InvestMent> GetLevelInvestment()
    {
        // Thirteen entries pair levelArr[i] with invesArr[i]. InitContent4Msg4 reads the rate as a
        // percentage of the invested amount.
        var levelArr = new int[] { 45, 50, 55, 60, 65, 70, 75, 80, 85, 90, 100, 105, 110 };
        var invesArr = new int[] { 30, 40, 50, 50, 50, 50, 70, 70, 100, 100, 130, 130, 130 };
        var ret = new List<InvestMent>();
        for (var i = 0; i < levelArr.Length; i++)
        {
            var ins = new InvestMent();
            ins.level = levelArr[i];
            ins.rate = invesArr[i];
            ret.Add(ins);
        }
        return ret;
    }

    /// <summary>
    /// Row i of infos is paired with entry i of GetLevelInvestment, so infos may hold at most 13
    /// rows. Each row gets an earn code, which decides its button: 1 and 2 enable it, and 3 and 4
    /// disable it.
    /// </summary>
    public void InitContent4Msg4(List<msg_noretbndyb> infos,uint inverstnum)
    {
        if (gameObject.activeSelf == false) { return; }
        var playerLevel = PlayerManager.characterInfo.level;
        var playerCarrlvl = PlayerManager.characterInfo.carrlvl;
        var randomInvest = GetLevelInvestment();

        var dataList = new List<infosData>();
        CarrlvlList.Clear();
        LevelList.Clear();
        for (var i = 0; i < infos.Count; i++)
        {
            dataList.Add(new infosData());
            dataList[i].level = infos[i].level;
            dataList[i].carrlvl = (int)infos[i].carrlvl;
            // With nothing invested, the amount shown is rate times 30; for example, rate 50 shows
            // 1500.
            dataList[i].bndyb = inverstnum == 0 ? randomInvest[i].rate * 30 : (int)infos[i].bndyb;//仅仅投资可见数据，不投资显示投资数量*系数
            dataList[i].id = (int)infos[i].id;

            dataList[i].earn = 1;

            CarrlvlList.Add(dataList[i].carrlvl);
            LevelList.Add(dataList[i].level);
            //领取按钮显示：不符合转生等级1（等级+转生）；
            //不符合转生等级2（投资额>0时 ）；
            //领取投资：第一种大于0并且等于投资额*比例；
            //投资始终计算最后领取的，转生有变化可以继续领但投资金额要变
            if (UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, (int)infos[i].level, PlayerManager.characterInfo.carrlvl, (int)infos[i].carrlvl) == false || inverstnum <= 0)
            {
                // Code 3 covers a row whose level or carrlvl is too low, or any row when nothing
                // is invested. Its button is disabled but keeps the get label.
                dataList[i].earn = 3;
            }
            else if (infos[i].bndyb != 0 && infos[i].bndyb == inverstnum * randomInvest[i].rate / 100)
            {
                dataList[i].earn = 2;
            }
            else if (infos[i].bndyb != 0 && infos[i].bndyb != inverstnum * randomInvest[i].rate / 100)
            {
                // Code 1 covers a nonzero amount that differs from the current share. Its button
                // is enabled with the addYb label.
                dataList[i].earn = 1;
            }
            else
            {
                // Code 4 covers an amount of zero. The row is disabled with the login_award_1
                // label.
                dataList[i].earn = 4;
            }
        }
        // Rows are ordered by carrlvl. List.Sort is not stable, so rows with equal carrlvl may
        // swap. The lists are rebuilt afterwards so that Content4GetClick's index matches the row
        // drawn.
        dataList.Sort((x, y) => x.carrlvl.CompareTo(y.carrlvl));
        CarrlvlList.Clear();
        LevelList.Clear();
        for (var i = 0; i < dataList.Count; i++)
        {
            CarrlvlList.Add(dataList[i].carrlvl);
            LevelList.Add(dataList[i].level);
        }
        // Only 15 row widgets exist, so rows past the fifteenth are not drawn.
        for (var i = 0; i < 15; i++)
        {
            if (i < dataList.Count)
            {
                ChargeBackContent4_ItemObj[i].SetActive(true);
                ChargeBackContent4_ItemTitle[i].text = SystemManager.database.GetLanguagePark("transfer", "transfar_" + dataList[i].carrlvl) + DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "fatallvl"), new string[] { dataList[i].level.ToString() });
                ChargeBackContent4_ItemMoney[i].text = "" + dataList[i].bndyb;
                // The claim handler for a level uses LevelList.IndexOf, so it reaches the first
                // drawn row with that level.
                ChargeBackContent4_ItemGetBtn[i].isEnabled = dataList[i].earn == 1 || dataList[i].earn == 2;
                ChargeBackContent4_ItemLabel[i].text = dataList[i].earn == 4 ? SystemManager.database.GetLanguagePark("awd_sub", "login_award_1") : dataList[i].earn == 1 ? SystemManager.database.GetLanguagePark("growthfund", "addYb") : SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
            }
            else
            {
                ChargeBackContent4_ItemObj[i].SetActive(false);
            }
        }
    }

    public void QuickUpgrade(bool isShow = false)
    {
        UpgradepathPad.SetActive(isShow);
    }

    public void GiveBtnClcik(bool isShow)
    {
        ChargeBackContent4_PopWindow.SetActive(isShow);
    }

    public void GiveBtnClcikIndex(int index)
    {
        // The amount asked for is parsed from the option label written by InitContent4Msg3. A
        // label that is not a number makes int.Parse throw. The pick window closes afterwards.
        GameDataManager.lguiNewKfActivityData.evtCallBack("askInvestYb", int.Parse(ChargeBackContent4_PopWindow_Label[index].text));
        GiveBtnClcik(false);
    }

    void Content4GetClick(int index)
    {
        // index refers to rows in InitContent4Msg4's sorted order. The request carries that row's
        // level, -1 and carrlvl.
        var lvl = (int)LevelList[index];
        var carrlvl = CarrlvlList[index];

        GameDataManager.lguiNewKfActivityData.evtCallBack("getUplvlYb", lvl, -1, carrlvl);
    }

    private int Split(string szFullString)
    {
        Regex reg = new Regex(@"\d+");

        MatchCollection mc = reg.Matches(szFullString);

        if (mc.Count > 0)
        {
            string digits = string.Empty;

            for (int i = 0; i < mc.Count; i++)
            {
                digits += mc[i].Value;
            }

            return int.Parse(digits);
        }

        return 0;
    }

    /// <summary>
    /// Draws up to ten cumulative-charge rows. A row with no award is hidden, and a shown row
    /// displays only its first award. arr replaces ContentMsg, which Content3GetClick also reads.
    /// </summary>
    public void InitContent5(List<msg_cards> arr)
    {
        if (gameObject.activeSelf == false) { return; }
        LoadTextrue(ChargeBackContent5_Texture, "kflc");
        if (arr == null || arr.Count <= 0) { return; }

        ContentMsg = arr;
        for (var i = 0; i < 10; i++)
        {
            if (i < arr.Count && arr[i].awd.Count != 0)
            {
                ChargeBackContent5_ItemObj[i].SetActive(true);
                ChargeBackContent5_ItemTitle[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "ybract_5") + "\n   " + A2 + arr[i].num;
                ChargeBackContent5_Item[i].SetValue((int)arr[i].awd[0].id);
                // The button is enabled only for st 1. Its label is the get text for every st
                // except -1.
                ChargeBackContent5_ItemGetBtn[i].isEnabled = arr[i].st == 1;
                ChargeBackContent5_ItemGetBtnLabel[i].text = arr[i].st != -1 ? SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd") : SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
            }
            else
            {
                ChargeBackContent5_ItemObj[i].SetActive(false);
            }
        }
    }

    void Content5GetClick(int index)
    {
        // index must lie within the ContentMsg last stored; the tab reopens as tab 5 after the
        // delay.
        GameDataManager.lguiNewKfActivityData.evtCallBack("get", (int)ContentMsg[index].tp);
        DelayAction(20, () =>
        {
            ChargeBackClick(5);
        });

    }

    private List<cfg_general_dayret> GetWeekInvestment()
    {
        var ret = CfgDatabase.svrGeneralConfig.Get_weekinvest();
        return ret;

    }

    /// <summary>
    /// Fills each day's item children in order: first the retper amount, when it is nonzero, as
    /// item 1610; then the items of awd[0], until the children run out. Any remaining children are
    /// hidden. For example, a nonzero retper with four award items and four children drops the last
    /// award item.
    /// </summary>
    public void InitContent6()
    {
        LoadTextrue(ChargeBackContent6_Texture, "zktz");
        var weekInvest = GetWeekInvestment();
        // The title and parent arrays must have at least as many entries as the config has days.
        for (var i = 0; i < weekInvest.Count; i++)
        {
            ChargeBackContent6_ItemTitle[i].text = SystemManager.database.GetLanguagePark("awd_sub", "login_awdday" + (i + 1));

            var parentTran = ChargeBackContent6_ItemParent[i];

            var itemCnt = 0;

            if(weekInvest[i].retper != 0)
            {
                var item = parentTran.GetChild(itemCnt).GetComponent<GuiBagItem>();
                var yb = weekInvest[i].retper;

                item.gameObject.SetActive(true);
                item.SetValue(1610);
                item.SetItemNum(yb);

                itemCnt ++;
            }

            if(weekInvest[i].awd != null)
            {
                // Only awd[0] is read, so a non-null awd must hold at least one entry.
                for (var j = 0; j < weekInvest[i].awd[0].itm.data.Count; j++)
                {
                    if (itemCnt < parentTran.childCount)
                    {
                        var item = parentTran.GetChild(itemCnt).GetComponent<GuiBagItem>();

                        item.gameObject.SetActive(true);
                        item.SetValue(weekInvest[i].awd[0].itm.data[j].id);
                        item.SetItemNum(weekInvest[i].awd[0].itm.data[j].cnt);

                        itemCnt++;
                    }
                }
            }
            for (var j = itemCnt; j < parentTran.childCount; j++)
            {
                parentTran.GetChild(j).gameObject.SetActive(false);
            }
        }
    }

    public void InitContent6Msg(int index, int status)
    {
        if (gameObject.activeSelf == false) { return; }
        // The button is enabled only for status 1. Status 0 shows login_award_1, and any other
        // status shows the get label.
        ChargeBackContent6_ItemGetBtn[index].isEnabled = status == 1 ? true : false;
        ChargeBackContent6_ItemGetBtnLabel[index].text = status == 0 ? SystemManager.database.GetLanguagePark("awd_sub", "login_award_1") : SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
    }

    public void InitContent6Msg1(bool status)
    {
        if (gameObject.activeSelf == false) { return; }
        // true shows the give button and hides the day tip; false does the reverse.
        ChargeBackContent6_GiveBtn.SetActive(status);
        ChargeBackContent6_Tips.gameObject.SetActive(!status);
    }

    public void InitContent6Msg2(int day)
    {
        if (gameObject.activeSelf == false) { return; }
        // Shows the current day out of seven; for example, day 3 gives "…3/7".
        ChargeBackContent6_Tips.text = SystemManager.database.GetLanguagePark("kfact_actname", "ybract_current") + day + "/7";
    }

    public void Content6Give()
    {
        GameDataManager.lguiNewKfActivityData.evtCallBack("buyWeek", 1);
    }

    void Content6GetClick(int index)
    {
        // The request is followed by reopening tab 6 after the delay, so the day states are
        // requested again.
        GameDataManager.lguiNewKfActivityData.evtCallBack("getWeekAwd", 1);
        DelayAction(20, () =>
        {
            ChargeBackClick(6);
        });
    }
}
