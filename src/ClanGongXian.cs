/*
 * Runs a clan contribution panel: it shows the clan level, the perks now and at the next level,
 * upgrade progress and the player's own contribution, and it lets the player choose and send
 * donations of gold, yb and an item. UpdateAll runs from Start and OnEnable. It refreshes every
 * label and resets the three pending amounts. The step, MAX and input handlers keep _gold, _yb and
 * _mpl within limits taken from config, the player's clan self info and the bag. The donation
 * handlers then pass those amounts to GameDataManager.clanData.clan_donate. Upgrading and claiming
 * salary send c2s_spend_clan_money with different tartp codes.
 */
using UnityEngine;
using NetSocket;
using NetSocket.Request;
using System.Collections.Generic;

public class ClanGongXian : MonoBehaviour
{
    public UILabel clanLevel;
    public UILabel _leftclanlevel;
    public UILabel _leftclanskill;
    public UILabel _leftclanshop;
    public UILabel _rightclanlevel;
    public UILabel _rightclanskill;
    public UILabel _rightclanshop;
    public UIProgressBar _progressBar;
    public UILabel _percent;
    public UIButton _btn_upgrade;

    public UILabel canGetText;


    public UILabel max_gold;
    public UILabel max_gold1;
    public UILabel max_yb;
    public UILabel left_gold;
    public UILabel left_yb;
    public UILabel personal;
    public UILabel histroy;

    public UIInput gold;
    /// <summary>
    /// Pending gold amount mirrored in the gold input. The buttons move it in steps of 100000, and
    /// the handlers keep it between 0 and _max_gold.
    /// </summary>
    int _gold;
    public UIInput yb;
    /// <summary>
    /// Pending yb amount mirrored in the yb input, stepped by 100 and bounded by _max_yb.
    /// </summary>
    int _yb;
    public UIInput mpl;
    /// <summary>
    /// Pending count of the donation item. It is bounded by how many of _mplItemid the bag holds.
    /// </summary>
    int _mpl;
    /// <summary>
    /// Template id of the donatable item, read from the donate_clan_item config in Start and sent
    /// as tpid in OnDonationMPL.
    /// </summary>
    int _mplItemid;
    /// <summary>
    /// Daily gold cap cached by UpdateLimit. _max_gold reads it, so it stays zero until UpdateLimit
    /// has run.
    /// </summary>
    int max_per_gold;
    int max_per_yb;
    public uint leaderid;
    public GameObject notget;
    /// <summary>
    /// Gold still allowed today, set in UpdateLimit as max_per_gold minus cur_clanagld. It is not
    /// floored, so it can be negative. The fixed-amount buttons and the empty-donation prompt read
    /// it as of the last refresh.
    /// </summary>
    private int curDonaNum;
    public GameObject btn_upgrade;
    public UILabel ClanGongXianLab;
    public UILabel ClanGongXianLab1;
    public UILabel ClanGongXianLab2;
    public UILabel ClanGongXianLab3;
    public UILabel ClanGongXianLab4;
    public UILabel ClanGongXianLab5;
    public UILabel ClanGongXianLab6;
    public UILabel ClanGongXianLab7;
    public UILabel ClanGongXianLab8;
    public UILabel ClanGongXianLab9;
    public UILabel ClanGongXianLab10;
    public UILabel ClanGongXianLab11;
    public UILabel ClanGongXianLab12;
    public UILabel ClanGongXianLab13;
    public UILabel ClanGongXianLab14;
    public UILabel ClanGongXianLab15;
    /// <summary>
    /// Unity calls OnEnable before Start, so the first activation runs UpdateAll twice. initlab
    /// fills the static captions only once.
    /// </summary>
    private void Start()
    {
        _mplItemid = CfgDatabase.clientGeneralConfig.GetCommonConfInt("donate_clan_item");
        UpdateAll();
        initlab();
    }
    private void initlab()
    {
        // Captions 13, 14 and 15 all use the same key, clanpanellab42.
        ClanGongXianLab.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab26");
        ClanGongXianLab1.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab27");
        ClanGongXianLab2.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab31");
        ClanGongXianLab3.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab32");
        ClanGongXianLab4.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab33");
        ClanGongXianLab5.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab34");
        ClanGongXianLab6.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab35");
        ClanGongXianLab7.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab36");
        ClanGongXianLab8.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab37");
        ClanGongXianLab9.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab38");
        ClanGongXianLab10.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab39");
        ClanGongXianLab11.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab40");
        ClanGongXianLab12.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab41");
        ClanGongXianLab13.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab42");
        ClanGongXianLab14.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab42");
        ClanGongXianLab15.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab42");
    }
    private void OnEnable()
    {
        UpdateAll();
    }

    /// <summary>
    /// Polls every frame so that notget follows IsGetClanDaySalary without needing an event.
    /// </summary>
    private void Update()
    {
        if (GameDataManager.clanData.IsGetClanDaySalary)
        {
            notget.SetActive(true);
        }
        else
        {
            notget.SetActive(false);
        }
    }

    /// <summary>
    /// 更新数据
    /// </summary>
    public void UpdateAll()
    {
        // An inactive object skips the whole refresh, including the reset of the pending amounts.
        if (gameObject.activeSelf)
        {
            UpdateText();
            UpdateProgress();
            UpdateSelf();
            // UpdateLimit sets max_per_gold, max_per_yb and curDonaNum. _max_gold, _max_yb and the
            // fixed donation buttons depend on these later.
            UpdateLimit();

            // Each refresh clears the pending gold, yb and item amounts and their inputs, so no
            // stale value carries over after a donation.
            _gold = 0;
            _yb = 0;
            _mpl = 0;
            gold.value = _gold.ToString();
            yb.value = _yb.ToString();
            mpl.value = _mpl.ToString();
            //通过服务端得到帮主id

            GUIManager.ClanPanel.getleaderpcid();
            if (PlayerManager.characterInfo.cid == leaderid)
            {
                btn_upgrade.SetActive(true);
            } else
            {
                btn_upgrade.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 更新工会数据
    /// </summary>
    public void UpdateText()
    {
        // Only this method checks for null base info. UpdateProgress and UpdateSelf read clan data
        // directly.
        if (GameDataManager.clanData.getBaseInfo() != null)
        {
            clanLevel.text = "[y" + GameDataManager.clanData.getBaseInfo().lvl + "]";
            _leftclanlevel.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab28"), new string[] { GameDataManager.clanData.getBaseInfo().lvl.ToString() });
            _leftclanskill.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab29"), new string[] { GameDataManager.clanData.getBaseInfo().lvl.ToString() });
            _leftclanshop.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab30"), new string[] { GameDataManager.clanData.getBaseInfo().lvl.ToString() });
            // The right-hand column uses the same templates filled with lvl + 1. At level 3, the
            // left shows 3 and the right shows 4.
            _rightclanlevel.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab28"), new string[] { (GameDataManager.clanData.getBaseInfo().lvl + 1).ToString() });
            _rightclanskill.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab29"), new string[] { (GameDataManager.clanData.getBaseInfo().lvl + 1).ToString() });
            _rightclanshop.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab30"), new string[] { (GameDataManager.clanData.getBaseInfo().lvl + 1).ToString() });
            cfg_general_clan_pl_lvl clanlevel_data = CfgDatabase.svrGeneralConfig.GetCurClanDaySalary(GameDataManager.clanData.getBaseInfo().lvl);
            // canGetText changes only when the first salary award has a positive bndyb. Otherwise
            // it keeps its earlier text.
            if (clanlevel_data != null && clanlevel_data.awd.Count > 0 && clanlevel_data.awd[0].bndyb > 0)
            {
                canGetText.text = clanlevel_data.awd[0].bndyb.ToString();
            }
        }
    }

    /// <summary>
    /// 更新贡献上限
    /// </summary>
    public void UpdateLimit()
    {
        max_per_gold = CfgDatabase.svrGeneralConfig.get_game_general_data_int("gld_donate_perday");
        string max_gold_text = SystemManager.database.GetLanguagePark("LGUIClanImpl", "donate_tips_0");
        string max_gold1_text = SystemManager.database.GetLanguagePark("LGUIClanImpl", "donate_tips_3");
        string left_gold_template = SystemManager.database.GetLanguagePark("LGUIClanImpl", "leftCanDonateGold");
        // Shows the remaining gold in units of 10000 with a W suffix. A cap of 500000 with 250000
        // already donated shows 25W.
        string left_gold_num_text = (max_per_gold - GameDataManager.clanData.GetSelfInfo().cur_clanagld) / 10000 + "W";
        curDonaNum = (int)(max_per_gold - GameDataManager.clanData.GetSelfInfo().cur_clanagld);
        string left_gold_text = DebugTrace.Printf(left_gold_template, new string[] { left_gold_num_text });
        max_gold.text = max_gold_text;
        max_gold1.text = max_gold1_text;
        left_gold.text = left_gold_text;

        max_per_yb = CfgDatabase.svrGeneralConfig.get_game_general_data_int("yb_donate_perday");
        string max_yb_text = SystemManager.database.GetLanguagePark("LGUIClanImpl", "donate_tips_1");
        max_yb.text = max_yb_text;

        long left_yb_num = max_per_yb - GameDataManager.clanData.GetSelfInfo().cur_clanayb;
        // Floors the yb remainder at zero. A cap of 1000 with 1200 already donated shows 0. The
        // text reuses the gold template.
        if (left_yb_num <= 0)
            left_yb_num = 0;
        string left_yb_num_text = left_yb_num.ToString();
        string left_yb_text = DebugTrace.Printf(left_gold_template, new string[] { left_yb_num_text });
        left_yb.text = left_yb_text;

    }

    /// <summary>
    /// 更新工会进度
    /// </summary>
    public void UpdateProgress()
    {
        float cur = GameDataManager.clanData.getBaseInfo().clan_pt;
        float max = CfgDatabase.svrGeneralConfig.get_clanlvl_data(GameDataManager.clanData.getBaseInfo().lvl).up_pt;
        // The bar fill is clan points over the current level's up_pt. For example, 800/1000 gives
        // 0.8.
        _progressBar.value = cur / max;
        string cur_color = string.Empty;
        // The count turns green once points reach up_pt and is red below it.
        if (cur >= max)
            cur_color = "[5bff2f]";
        else
            cur_color = "[ff3838]";

        _percent.text = SystemManager.database.GetLanguagePark("systemprompt", "18") + cur_color + GameDataManager.clanData.getBaseInfo().clan_pt + "/" +
            CfgDatabase.svrGeneralConfig.get_clanlvl_data(GameDataManager.clanData.getBaseInfo().lvl).up_pt;
    }

    /// <summary>
    /// 更新自己的数据
    /// </summary>
    public void UpdateSelf()
    {
        // Personal contribution comes from the character info. The history total comes from the
        // clan self info.
        personal.text = PlayerManager.characterInfo.clang.ToString();
        histroy.text = GameDataManager.clanData.GetSelfInfo().clana.ToString();
    }

    /// <summary>
    /// 点击升级，帮主才可以升级
    /// </summary>
    public void OnClickUpgrade()
    {
        // Rechecks leadership at click time. A leader sends tartp 1, and anyone else only sees
        // prompt 58.
        GUIManager.ClanPanel.getleaderpcid();
        if (PlayerManager.characterInfo.cid == leaderid)
        {
            c2s_spend_clan_money req = new c2s_spend_clan_money();
            req.tartp = 1;
            NetworkManager.ClientHandle.Send(req);
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        } else
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("systemprompt", "58"), PopTipMsgType.SYSMSG_TYPE_CENTER3);
        }
    }

    /// <summary>
    /// 领取工资
    /// </summary>
    public void OnClickGet()
    {
        // Hides the salary red dot right away, then sends tartp 4 to claim the day's salary.
        GUIManager.ClanPanel.SalaryRed.SetActive(false);

        c2s_spend_clan_money req = new c2s_spend_clan_money();
        req.tartp = 4;
        NetworkManager.ClientHandle.Send(req);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    /// <summary>
    /// 减铜钱
    /// </summary>
    public void OnClickMinGold()
    {
        if (_gold > 0)
        {
            // Steps down by 100000 and floors at zero. From 150000, one click gives 50000, and the
            // next gives -50000, which is floored to 0.
            _gold -= 100000;
        }
        if (_gold <= 0)
        {
            _gold = 0;
        }

        gold.value = _gold.ToString();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    /// <summary>
    /// 加铜钱,如果已经大于最大上限，则不加
    /// </summary>
    public void OnClickPlusGold()
    {
        // The limit is checked before adding. If _max_gold is not a multiple of the step, one
        // click can go past it: 200000 with a limit of 250000 becomes 300000.
        if (_gold < _max_gold)
        {
            _gold += 100000;
        }
        gold.value = _gold.ToString();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    /// <summary>
    /// 最大铜钱捐赠
    /// </summary>
    public void OnClickMaxGold()
    {
        // Fills in the whole allowed amount, casting the uint limit to int.
        _gold = (int)_max_gold;
        gold.value = _gold.ToString();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    /// <summary>
    /// 最大铜钱数
    /// </summary>
    uint _max_gold
    {
        get
        {
            // Takes the remaining daily allowance and returns zero when none is left or the player
            // holds under one 100000 step. If the allowance is larger than the player's gold, the
            // result is the player's gold rounded down to whole steps. Example: cap 5000000,
            // donated 1000000, gold 2345678 gives 2300000. With 8000000 gold it gives 4000000,
            // unrounded.
            long max_gold = max_per_gold - (int)GameDataManager.clanData.GetSelfInfo().cur_clanagld;
            // 如果身上钱小于单次捐赠金额
            if (max_gold <= 0 || PlayerManager.characterInfo.gold < 100000)
                return 0;
            if (max_gold > PlayerManager.characterInfo.gold)
            {
                // The early return above already guarantees at least 100000 gold, so this branch
                // always rounds.
                if(PlayerManager.characterInfo.gold / 100000 > 0)
                {
                    max_gold = (PlayerManager.characterInfo.gold / 100000) * 100000;
                }
            }
            return (uint)max_gold;
        }
    }

    /// <summary>
    /// 输入铜钱
    /// </summary>
    public void OnInputGoldChange()
    {
        // UIInput.current is the input that raised the change. Text above _max_gold or below zero
        // is rewritten to the bound, while in-range text is only stored in _gold.
        if (UIInput.current.value.ToInt() > _max_gold)
        {
            _gold = (int)_max_gold;
            gold.value = _gold.ToString();
            return;
        }
        if (UIInput.current.value.ToInt() < 0)
        {
            _gold = 0;
            gold.value = _gold.ToString();
            return;
        }
        _gold = UIInput.current.value.ToInt();
    }

    /// <summary>
    /// 减少元宝
    /// </summary>
    public void OnClickMinYB()
    {
        if (_yb > 0)
        {
            // Yb steps by 100 and floors at zero, the same way gold does.
            _yb -= 100;
        }
        if (_yb <= 0)
        {
            _yb = 0;
        }
        yb.value = _yb.ToString();
    }

    /// <summary>
    /// 增加元宝
    /// </summary>
    public void OnClickPlusYB()
    {
        // As with gold, the limit check comes before the step, so the value can end past _max_yb.
        if (_yb < _max_yb)
        {
            _yb += 100;
        }
        yb.value = _yb.ToString();
    }

    /// <summary>
    /// 最大元宝捐赠
    /// </summary>
    public void OnClickMaxYB()
    {
        _yb = _max_yb;
        yb.value = _yb.ToString();
    }

    /// <summary>
    /// 最大元宝数
    /// </summary>
    int _max_yb
    {
        get
        {
            // The remaining daily yb allowance, capped at the player's yb with no rounding. Cap
            // 1000, donated 300, holding 450 gives 450.
            long max_yb = max_per_yb - (int)GameDataManager.clanData.GetSelfInfo().cur_clanayb;
            if (max_yb <= 0)
                return 0;
            if (max_yb > PlayerManager.characterInfo.yb)
                max_yb = PlayerManager.characterInfo.yb;
            return (int)max_yb;
        }
    }

    /// <summary>
    /// 输入元宝框
    /// </summary>
    public void OnInputYBChange()
    {
        // Same clamp as the gold input. Only the in-range path plays the click sound.
        if (UIInput.current.value.ToInt() > _max_yb)
        {
            _yb = _max_yb;
            yb.value = _yb.ToString();
            return;
        }
        if (UIInput.current.value.ToInt() < 0)
        {
            _yb = 0;
            yb.value = _yb.ToString();
            return;
        }
        _yb = UIInput.current.value.ToInt();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    /// <summary>
    /// 减少芒硝
    /// </summary>
    public void OnClickMinMPL()
    {
        if (_mpl > 0)
        {
            // Steps by one item and never drops below zero.
            _mpl--;
        }
        mpl.value = _mpl.ToString();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    /// <summary>
    /// 增加芒硝，数量不能超过已有数量
    /// </summary>
    public void OnClickPlusMPL()
    {
        // Rereads the bag count on every click, so the limit follows the current stock.
        if (_mpl < PlayerManager.bagPacks.GetItemCount(_mplItemid))
        {
            _mpl++;
        }
        mpl.value = _mpl.ToString();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    /// <summary>
    /// 最大芒硝
    /// </summary>
    public void OnClickMaxMPL()
    {
        _mpl = PlayerManager.bagPacks.GetItemCount(_mplItemid);
        mpl.value = _mpl.ToString();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    /// <summary>
    /// 芒硝输入框
    /// </summary>
    public void OnInputMPLChange()
    {
        // Values equal to the bag count or to zero also take the clamped branches, which rewrite
        // the input text.
        if (UIInput.current.value.ToInt() >= PlayerManager.bagPacks.GetItemCount(_mplItemid))
        {
            _mpl = PlayerManager.bagPacks.GetItemCount(_mplItemid);
            mpl.value = _mpl.ToString();
            return;
        }
        if (UIInput.current.value.ToInt() <= 0)
        {
            _mpl = 0;
            mpl.value = _mpl.ToString();
            return;
        }
        _mpl = UIInput.current.value.ToInt();
    }

    /// <summary>
    /// 捐赠铜钱按钮
    /// </summary>
    public void OnDonationGold()
    {
        // The pending amount is also checked against clan_day_donate_maxgold and the stored day
        // record. This check applies only when the record's day and month match the local clock.
        uint max_gold = CfgDatabase.svrGeneralConfig.get_game_general_data_uint("clan_day_donate_maxgold");
        day_recordC day_record = GameDataManager.clanData.GetClanDayRecord();
        if (day_record != null)
        {
            if (day_record.d == System.DateTime.Now.Day && day_record.mon == System.DateTime.Now.Month)
            {
                bool gold_num_flag;
                // A record already at the cap rejects any positive amount. Otherwise the sum is
                // tested: with a cap of 10000000, a record of 9500000 and a pending 1000000, the
                // total of 10500000 shows receive_maxgold.
                if (day_record.gold < max_gold)
                {
                    gold_num_flag = day_record.gold + _gold > max_gold;
                }
                else
                {
                    gold_num_flag = true;
                }
                if (_gold > 0 && gold_num_flag)
                {
                    string tips_gold_info = SystemManager.database.GetLanguagePark("LGUIClanImpl", "receive_maxgold");
                    UIToolTipManager.Instance.ShowPopTipMessage(tips_gold_info, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                    return;
                }
            }           
        }
        if (_gold > 0)
        {
            // Passes -1 in the yb slot so that only gold is donated.
            GameDataManager.clanData.clan_donate(_gold, -1);
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }
        else
        {
            // An empty donation shows prompt 49 while allowance remains (curDonaNum above zero)
            // and prompt 50 once it is used up.
            if (curDonaNum > 0)
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("systemprompt", "49"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            else
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("systemprompt", "50"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
    }

    /// <summary>
    /// 铜钱MAX按钮
    /// </summary>
    public void OnDonationGoldMAx()
    {
        uint max_gold = CfgDatabase.svrGeneralConfig.get_game_general_data_uint("clan_day_donate_maxgold");
        day_recordC day_record = GameDataManager.clanData.GetClanDayRecord();
        // Fills in the cap minus the record's gold without checking the record's date or
        // consulting _max_gold. With no record, it fills in the full cap.
        _gold = (int)(max_gold - (day_record != null ? day_record.gold : 0));
        gold.value = _gold.ToString();
    }

    public void OnDonationGold100()
    {
        // Donates a fixed 1000000. The player must hold at least that much and curDonaNum must
        // cover it. Otherwise it shows prompt 52 for too little gold or prompt 51 for too little
        // allowance.
        if (PlayerManager.characterInfo.gold >= 1000000)
        {
            if (curDonaNum >= 1000000)
            {
                GameDataManager.clanData.clan_donate(1000000, -1);
                GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
            }
            else
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("systemprompt", "51"), PopTipMsgType.SYSMSG_TYPE_CENTER3);
        }
        else
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("systemprompt", "52"), PopTipMsgType.SYSMSG_TYPE_CENTER3);

    }
    /// <summary>
    /// Same pattern with 3000000, using prompts 53 and 54.
    /// </summary>
    public void OnDonationGold300()
    {
        if (PlayerManager.characterInfo.gold >= 3000000)
        {
            if (curDonaNum >= 3000000)
            {
                GameDataManager.clanData.clan_donate(3000000, -1);
                GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
            }
            else
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("systemprompt", "53"), PopTipMsgType.SYSMSG_TYPE_CENTER3);
        }
        else
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("systemprompt", "54"), PopTipMsgType.SYSMSG_TYPE_CENTER3);
    }
    /// <summary>
    /// Same pattern with 5000000, using prompts 55 and 56.
    /// </summary>
    public void OnDonationGold500()
    {
        if (PlayerManager.characterInfo.gold >= 5000000)
        {
            if (curDonaNum >= 5000000)
            {
                GameDataManager.clanData.clan_donate(5000000, -1);
                GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
            }
            else
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("systemprompt", "55"), PopTipMsgType.SYSMSG_TYPE_CENTER3);
        }
        else
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("systemprompt", "56"), PopTipMsgType.SYSMSG_TYPE_CENTER3);
    }


    /// <summary>
    /// 捐赠元宝
    /// </summary>
    public void OnDonationYB()
    {
        // Mirrors OnDonationGold using clan_day_donate_maxyb and the record's yb.
        uint max_yb = CfgDatabase.svrGeneralConfig.get_game_general_data_uint("clan_day_donate_maxyb");
        day_recordC day_record = GameDataManager.clanData.GetClanDayRecord();
        if (day_record != null)
        {
            if (day_record.d == System.DateTime.Now.Day && day_record.mon == System.DateTime.Now.Month)
            {
                bool yb_test;
                // Pending yb is rejected if the record already meets the cap or if record plus
                // pending would exceed it.
                if (day_record.yb < max_yb)
                {
                    yb_test = day_record.yb + _yb > max_yb;
                }
                else
                {
                    yb_test = true;
                }
                if (_yb > 0 && yb_test)
                {
                    string tips_yb_info = SystemManager.database.GetLanguagePark("LGUIClanImpl", "receive_maxyb");
                    UIToolTipManager.Instance.ShowPopTipMessage(tips_yb_info, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                    return;
                }
            }
        }
        if (_yb > 0)
        {
            // Passes -1 in the gold slot. An empty amount shows prompt 57 no matter what allowance
            // remains.
            GameDataManager.clanData.clan_donate(-1, _yb);
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }
        else
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("systemprompt", "57"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
    }

    /// <summary>
    /// 元宝MAX按钮
    /// </summary>
    public void OnDonationYBMAx()
    {
        uint max_yb = CfgDatabase.svrGeneralConfig.get_game_general_data_uint("clan_day_donate_maxyb");
        day_recordC day_record = GameDataManager.clanData.GetClanDayRecord();
        // Cap minus the record's yb, filled in without a date check.
        _yb = (int)(max_yb - (day_record != null ? day_record.yb : 0));
        yb.value = _yb.ToString();
    }

    /// <summary>
    /// 捐赠芒硝
    /// </summary>
    public void OnDonationMPL()
    {
        // Sends one entry holding the item id and the pending count, with -1 for both currencies.
        // A zero count does nothing.
        if (_mpl > 0)
        {
            List<itmsC> lists = new List<itmsC>();
            itmsC item = new itmsC();
            item.tpid = (uint)_mplItemid;
            item.cnt = (uint)_mpl;
            lists.Add(item);
            GameDataManager.clanData.clan_donate(-1, -1, lists);
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }
    }
}
