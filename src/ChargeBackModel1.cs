/*
 * Drives a recharge-reward panel that shows one row per reward tier, built from server lists of
 * tier definitions, the player's claim states and claim records for the sign-in tiers. The
 * UpdataBySubtp3, UpdataContinuty and UpdataData feeds store those lists, and UpdataData then
 * turns each tier through TransInfo into a RechargeShowInfo for a DailyChargeAwdModel row. Init
 * must run before rows or red-dot checks are built, because it caches the row components and the
 * configured id pairs that GetDescByTp compares against. The isEmpty field is shared:
 * getConditionComplate sets it, and its caller reads it after getAgainDesc to decide whether a
 * tier can be claimed.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using NetSocket.Request;


public class ChargeBackModel1:MonoBehaviour
{
    public UIButton TitleUpBtn;
    public UILabel TitleUpBtnLab;
    public UITexture BGTexture;
    public UILabel RemainingTime;

    public Transform ChildList;
    /// <summary>
    /// Filled once in Init from ChildList, inactive children included; UpdataData pairs row i with
    /// the i-th sorted tier and hides any extra rows.
    /// </summary>
    public DailyChargeAwdModel[] ChildsModel;

    /// <summary>
    /// Names passed to LoadTexture, so OnDisable can unload each one; created in Init, so
    /// LoadTexture needs Init to have run first.
    /// </summary>
    private List<string> LoadTextureNams;
    bool firstSet = true;

    //充值信息
    public List<msg_recharge_info> player_rechage_info = new List<msg_recharge_info>();
    /// <summary>
    /// Every tier definition, kept in display order by UpdataData; the getAllDataByID lookups
    /// search this list.
    /// </summary>
    public List<msg_recharge_info> all_rechage_info = new List<msg_recharge_info>();
    /// <summary>
    /// The type-1 tiers in ascending id order, captured on the first UpdataData only;
    /// getCurCanGetAct walks it to find the current daily tier.
    /// </summary>
    public List<msg_recharge_info> secondGetAwd = new List<msg_recharge_info>();

    //连续充值
    public List<msg_recharge_continuity> continuty_rechage_info = new List<msg_recharge_continuity>();
    /// <summary>
    /// The earliest tier begin time; it stays 0 until SetActStarTime sees a non-empty list, and
    /// GetConditionDesc measures each tier's day number from it.
    /// </summary>
    uint _actStarTm = 0;
    /// <summary>
    /// These four arrays each hold the first two values of a config list and are read in pairs by
    /// GetDescByTp as an id range.
    /// </summary>
    int[] ExpPetId;
    int[] Level2RideId;
    int[] Level3RideId;
    int[] Level7HideWeaponId;
    bool firstUpdata = true;
    bool firstSetConditon = true;
    /// <summary>
    /// Scratch flag written by getConditionComplate when a daily tier is not the current one;
    /// TransInfo and CheckRedInfo reset it before each tier.
    /// </summary>
    bool isEmpty = false;
    /// <summary>
    /// Time.time of the last label refresh, which throttles Update.
    /// </summary>
    float timelabelupdatetime = 0;
    /// <summary>
    /// Unloads every texture name recorded since the last disable and empties the list, so names
    /// are not unloaded twice.
    /// </summary>
    public void OnDisable()
    {
        if (LoadTextureNams != null)
        {
            for (int i = 0; i < LoadTextureNams.Count; i++)
            {
                LuaHelper.UnloadObject(LoadTextureNams[i]);
            }
            LoadTextureNams.Clear();
        }
    }

    public void Update()
    {
        // Refreshes the countdown about once per second instead of every frame.
        if (Time.time - timelabelupdatetime > 1)
        {
            timelabelupdatetime = Time.time;
            setTimeLabel();
        }
    }


    public void Show(bool isshow)
    {
        if (isshow)
        {
            gameObject.SetActive(true);
            // SetData runs only when showing, so Init and the background load wait until the panel
            // is first opened.
            SetData();
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

    public void LoadTexture(UITexture texture, string name)
    {
        if (texture != null)
        {
            // The texture is assigned in the callback; a null result leaves the current texture in
            // place.
            LuaHelper.LoadTexture(name, (tex) => 
            {
                if (tex != null)
                {
                    texture.mainTexture = tex;
                }

            });
            // Each name is recorded once, however many times it is loaded.
            if (!LoadTextureNams.Contains(name))
            {
                LoadTextureNams.Add(name);
            }
        }
    }

    void Init()
    {
        // Guarded by firstSet so the listener is added and the config is read only once, even
        // though SetData and RedCheckBack both call Init.
        if (firstSet)
        {
            LoadTextureNams = new List<string>();
            ChildsModel = ChildList.GetComponentsInChildren<DailyChargeAwdModel>(true);
            for (int i = 0; i < ChildList.childCount; i++)
            {
                GameObject row = ChildList.GetChild(i).gameObject;
                // Renames each row to its index under ChildList.
                row.name = i.ToString();
            }
            EventDelegate.Add(TitleUpBtn.onClick, OnClickTitleUpBtn);
            TitleUpBtnLab.text = SystemManager.database.GetLanguagePark("active", "charge_return16");
            // Each of these config lists must hold at least two values, because indexes 0 and 1
            // are read directly.
            List<int> jybb = CfgDatabase.clientGeneralConfig.GetCommonConfIntListForce("jybb");
            ExpPetId = new int[] { jybb[0], jybb[1] };
            List<int> ejzq = CfgDatabase.clientGeneralConfig.GetCommonConfIntListForce("ejzq");
            Level2RideId = new int[] { ejzq[0], ejzq[1] };
            List<int> sjzq = CfgDatabase.clientGeneralConfig.GetCommonConfIntListForce("sjzq");
            Level3RideId = new int[] { sjzq[0], sjzq[1] };
            List<int> qjzq = CfgDatabase.clientGeneralConfig.GetCommonConfIntListForce("qjyp");
            Level7HideWeaponId = new int[] { qjzq[0], qjzq[1] };
            firstSet = false;
        }
    }


    public void setTimeLabel()
    {
        // Only the first returned activity's start and end times drive the label; with a null or
        // empty list the label keeps its old text.
        List<msg_app_act> acts = GameDataManager.playerFunData.GetChargeback();

        if (acts != null && acts.Count > 0)
        {
            RemainingTime.text = setActTimeByTrick(acts[0].starttm, acts[0].endtm);
        }
    }


    /// <summary>
    /// Picks one of three texts from the server time: before the start it shows the start and end
    /// minus one; during the window it shows the time left; after the end it shows the over text.
    /// Example: start 1000, end 5000, server 3000 gives TimeStampToTime(2000).
    /// </summary>
    string setActTimeByTrick(uint starTm, uint endTm)
    {
        uint startTime = starTm;
        uint endTime = endTm;

        long serverTime = GameDataManager.lguiNewKfActivityData.getServerTime();

        string strShowTime = string.Empty;
        if (serverTime < startTime)
        {
            strShowTime = "[DBF0FD]" + SystemManager.database.GetLanguagePark("ui_text", "mdlg_script_activity_0") +
                                    "[ffff00]"+ GameDataManager.lguiNewKfActivityData.TimeStampToTime(startTime, true) +
                                    "  ~ " + GameDataManager.lguiNewKfActivityData.TimeStampToTime((endTime - 1), true);
        }
        else if (serverTime >= startTime && serverTime <= endTime)
        {
            strShowTime = "[00ff00] " + SystemManager.database.GetLanguagePark("festival", "text1") + GameDataManager.lguiNewKfActivityData.TimeStampToTime((uint)(endTime - serverTime));
        }
        else if (serverTime > endTime)
        {
            strShowTime = "[DBF0FD]" + SystemManager.database.GetLanguagePark("ui_text", "mdlg_script_activity_0") + "[ff0000]" + SystemManager.database.GetLanguagePark("lottery", "lucky_over");
        }
        return strShowTime;
    }

    /// <summary>
    /// The three lookups below do a linear search and return the first entry whose id matches, or
    /// null.
    /// </summary>
    msg_recharge_continuity getSelfContinutyDataByID(uint id)
    {
        for (int i = 0; i < continuty_rechage_info.Count; i++)
        {
            if (id == continuty_rechage_info[i].id) {
                return continuty_rechage_info[i];
            }
        }
        return null;
    }
    msg_recharge_info getSelfDataByID(uint id)
    {
        for (int i = 0; i < player_rechage_info.Count; i++)
        {
            if (id == player_rechage_info[i].id)
            {
                return player_rechage_info[i];
            }
        }
        return null;
    }
    msg_recharge_info getAllDataByID(uint id)
    {
        for (int i = 0; i < all_rechage_info.Count; i++)
        {
            if (id == all_rechage_info[i].id)
            {
                return all_rechage_info[i];
            }
        }
        return null;
    }
    /// <summary>
    /// Init must come first: it creates LoadTextureNams, which LoadTexture writes to.
    /// </summary>
    public void SetData()
    {
        Init();
        LoadTexture(BGTexture, "charge_up_bg");
        setTimeLabel();
    }

    public void UpdataData(List<msg_recharge_info> infos)
    {
        // The list is kept by reference and sorted in place, so the caller's list is reordered as
        // well, and infos[i] below reads the sorted order.
        all_rechage_info = infos;
        all_rechage_info.Sort((small, big) => GetSortIndex(small).CompareTo(GetSortIndex(big)));

        // The start time and the daily-tier list are captured from the first list only; later
        // calls reuse them.
        if (firstUpdata)
        {
            SetActStarTime(infos);
            secondGetAwd = getSceondAct();
            firstUpdata = false;
        }
        if (infos != null && infos.Count > 0)
        {
            // Rows beyond the number of tiers are hidden; rows are left untouched when the list is
            // empty.
            for (int i = 0; i < ChildsModel.Length; i++)
            {
                if (i < infos.Count)
                {
                    ChildsModel[i].show(true);
                    ChildsModel[i].SetData(TransInfo(infos[i]));
                }
                else {
                    ChildsModel[i].show(false);
                }
                
            }
            
        }
        
    }

    /// <summary>
    /// Sign-in tiers (type 2) sort first with key -99, and the rest sort by begin. Example: begins
    /// 200 and 100 plus one type-2 tier give the order type-2, 100, 200.
    /// </summary>
    int GetSortIndex(msg_recharge_info info)
    {
        int index = 0;
        if (info.type == 2)
        {
            index = -99;
        }
        else
        {
            index = (int)info.begin;
        }
        return index;
    }

    /// <summary>
    /// Collects the type-1 tiers in ascending id order, so the earliest unclaimed one can be found
    /// by a forward walk.
    /// </summary>
    List<msg_recharge_info> getSceondAct()
    {
        List<msg_recharge_info> items = new List<msg_recharge_info>();
        for (int i = 0; i < all_rechage_info.Count; ++i)
        {
            msg_recharge_info info = all_rechage_info[i];
            if (info.type == 1)
            {
                items.Add(info);
            }
        }
        items.Sort((big, small) => big.id.CompareTo(small.id));

        return items;
    }
    /// <summary>
    /// Null or empty updates are ignored, so the last non-empty claim-state list is kept.
    /// </summary>
    public void UpdataBySubtp3(List<msg_recharge_info> infos)
    {
        if (infos != null && infos.Count > 0)
        {
            player_rechage_info = infos;
        }
    }

    public void UpdataContinuty(List<msg_recharge_continuity> infos)
    {
        if (infos != null && infos.Count > 0)
        {
            continuty_rechage_info = infos;
        }
    }


    /// <summary>
    /// Finds the first claim-state entry with the same begin and end, overwrites its flag and id,
    /// and then redraws all rows from the stored tier list.
    /// </summary>
    public void UpdataGetAwdInfo(uint id, uint flag, uint begin, uint end)
    {
        
        if (player_rechage_info != null)
        {
            for (int i = 0; i < player_rechage_info.Count; i++)
            {
                if (begin == player_rechage_info[i].begin && end == player_rechage_info[i].end)
                {
                    player_rechage_info[i].flag = flag;
                    player_rechage_info[i].id = id;
                    break;
                }
            }
        }
        UpdataData(all_rechage_info);
    }

    /// <summary>
    /// Appends a claim record even when one with this id already exists; getSelfContinutyDataByID
    /// then finds a record, so GetComCondition treats the sign-in tier as no longer claimable.
    /// </summary>
    public void UpdataGetAwdContinuty(uint id, uint flag) {
        if (continuty_rechage_info != null)
        {
            msg_recharge_continuity info = new msg_recharge_continuity();
            info.id = id;
            info.flag = flag;
            continuty_rechage_info.Add(info);
        }
        UpdataData(all_rechage_info);
    }

    /// <summary>
    /// The order matters: isEmpty is cleared, getConditionComplate may set it, and after
    /// getAgainDesc the pair decides whether CanGet is forced to false.
    /// </summary>
    RechargeShowInfo TransInfo(msg_recharge_info info)
    {
        RechargeShowInfo rsInfo = new RechargeShowInfo();
        isEmpty = false;
        rsInfo.id = info.id; //活动id
        rsInfo.TitleDesc = GetConditionDesc(info.id, info.type, info.tpval); //获得活动标题

        rsInfo.RechargeDesc = getChargeNum(info.id, info.type, info.tpval);  //获取累计充值数目
        rsInfo.LeftCount = getConditionComplate(info.id, info.type, info.tpval); //获取达成条件

        rsInfo.ShowItems = getShowItem(info.awd); //展示道具

        rsInfo.BtnDesc = getBtnDesc(info.id, info.agam);  //获取领取字段
        rsInfo.AgainDesc = getAgainDesc(info.id, info.agam, info.attchk); //获取条件描述

        rsInfo.CanGet = GetIsCanGet(info.id, info.tpval); //该档位是否可以领取
        // A tier that is not the current daily tier and has no extra-condition text cannot be
        // claimed, whatever GetIsCanGet said.
        if (isEmpty && rsInfo.AgainDesc == string.Empty)
        {
            rsInfo.CanGet = false;
        }
        rsInfo.BtnType = setBtnType(info.id, info.agam);
        return rsInfo;
    }

    /// <summary>
    /// Runs the same claimability steps as TransInfo without building display data;
    /// getConditionComplate is called only for the isEmpty flag it sets.
    /// </summary>
    bool CheckRedInfo(msg_recharge_info info)
    {
        isEmpty = false;
        getConditionComplate(info.id, info.type, info.tpval); //获取达成条件
        string descAgain = getAgainDesc(info.id, info.agam, info.attchk); //获取条件描述
        bool isCanGet = GetIsCanGet(info.id, info.tpval); //该档位是否可以领取
        if (isEmpty && descAgain == string.Empty)
        {
            isCanGet = false;
        }
        return isCanGet;
    }

    string GetConditionDesc(uint id, uint tp, uint tpval)
    {
        string conditonDesc = string.Empty;
        if (tp == 1)
        {
            var info = getAllDataByID(id);
            // Type-1 titles carry the tier's day number, counted by UIUtility.GetActDay from the
            // tier's begin and the earliest begin.
            int d = UIUtility.GetActDay(info.begin, _actStarTm);
            conditonDesc = DebugTrace.Printf(SystemManager.database.GetLanguagePark("double_lvl_conf", "double_day_1"), new string[] { d.ToString() });
        }
        else if (tp == 2)
        {
            conditonDesc = SystemManager.database.GetLanguagePark("active", "charge_return1");
        }
        return conditonDesc;
    }

    string getChargeNum(uint id, uint tp, uint tpval)
    {
        string chargeNum = string.Empty;
        if (tp == 1)
        {
            chargeNum = "[00CD00]≥"+tpval+"[-]";
        }
        return chargeNum;
    }

    string getConditionComplate(uint id, uint tp, uint tpval)
    {
        // For daily tiers the label depends on where this tier's id sits against the current
        // unclaimed tier: an earlier id shows nothing, a later id shows zero progress, and the
        // current id shows today's amount. Example: current id 3 gives empty text for id 2 and
        // "(0/tpval)" for id 5; both set isEmpty.
        msg_recharge_info info = getCurCanGetAct();
        // With no unclaimed daily tier left, _id falls back to the largest value, so every daily
        // tier shows as already passed.
        uint _id = info != null ? info.id : uint.MaxValue;
        string chargeLab = "[00CD00]" + SystemManager.database.GetLanguagePark("UIMBCheck", "recharge") + "[-]";
        string day = SystemManager.database.GetLanguagePark("time", "day");
        string conditionlab = string.Empty;
        string color = string.Empty;
        if (tp == 1)//累计充值
        {
            if (_id > id)
            {
                conditionlab = string.Empty;
                isEmpty = true;
            }
            else if(_id < id)
            {
                conditionlab = chargeLab +"[ff0000]"+ string.Format("(0/{0})", tpval);
                isEmpty = true;
            }
            else if (_id == id)
            {
                // Progress turns green once today's amount reaches the tier value, otherwise it
                // stays red.
                uint ybCount = GetCurDayChargeYb();
                if (ybCount >= tpval)
                {
                    color = "[67ff67]";
                }
                else
                {
                    color = "[ff0000]";
                }
                conditionlab = chargeLab +color+ string.Format("({0}/{1})", ybCount, tpval);
            }
        }
        else if (tp == 2)//累计签到
        {
            // Sign-in progress counts the claim-state entries whose flag is 1 or 2, then compares
            // that count with tpval.
            int allcount = GetAllAwdCnt();
          
            if (allcount >= tpval)
            {
                color = "[67ff67]";
            }
            else
            {
                color = "[ff0000]";
            }
            conditionlab = "[fff004]"+ tpval + day + "[-]" + color+ string.Format("({0}/{1})", allcount, tpval);
        }
        return conditionlab;
    }
    int GetAllAwdCnt()
    {
        int allcount = 0;
        for (int i = 0; i < player_rechage_info.Count; i++)
        {
            if (player_rechage_info[i].flag == 1 || player_rechage_info[i].flag == 2)//已领取
            {
                allcount++;
            }
        }
        return allcount;
    }


    /// <summary>
    /// Gold and bndyb amounts become entries with fixed template ids, placed ahead of the listed
    /// items and equipment; equipment entries carry only tpid, so their count and level keep their
    /// defaults.
    /// </summary>
    List<ItemInfo> getShowItem(msg_recharge_info_awd awd)
    {
        List<ItemInfo> items = new List<ItemInfo>();
        if (awd.gold > 0)
        {
            ItemInfo info = new ItemInfo();
            info.tpid = 452;
            info.cnt = awd.gold;
            items.Add(info);
        }

        if (awd.bndyb > 0)
        {
            ItemInfo info = new ItemInfo();
            info.tpid = 1621;
            info.cnt = awd.bndyb;
            items.Add(info);
        }

        if (awd.item != null && awd.item.Count > 0)
        {
            for (int i = 0; i < awd.item.Count; i++)
            {
                ItemInfo info = new ItemInfo();
                info.tpid = awd.item[i].tpid;
                info.flvl = awd.item[i].flvl;
                info.cnt = awd.item[i].cnt;
                items.Add(info);
            }
        }

        if (awd.eqp != null && awd.eqp.Count > 0)
        {
            for (int i = 0; i < awd.eqp.Count; i++)
            {
                ItemInfo info = new ItemInfo();
                info.tpid = awd.eqp[i].tpid;
                items.Add(info);
            }
        }
        return items;
    }

    /// <summary>
    /// Reads this tier's claim flag: with the repeat flag on and flag 1 it shows the repeat text,
    /// with flag 2 the already-claimed text, and otherwise the claim text.
    /// </summary>
    string getBtnDesc(uint id, uint again)
    {
        string btnLab = string.Empty;
        uint count = GetLeftAwdCnt(id);
        //    0：不可再领  1：可领但未领  2：已领  3：显示领取
        bool isAgain = CheckAgain(again);
        if (isAgain && count == 1)
        {
            btnLab = SystemManager.database.GetLanguagePark("active", "charge_return11");
        }
        else if (count == 2)
        {
            btnLab = SystemManager.database.GetLanguagePark("growthfund", "getyet");
        }
        else
        {
            btnLab = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
        }
        return btnLab;
    }


    /// <summary>
    /// Gives 2 when the repeat flag is on and the claim flag is 1, 3 for sign-in tiers, and 1 for
    /// the rest; the tier id has to exist in all_rechage_info.
    /// </summary>
    int setBtnType(uint id, uint again)
    {
        int btype = 0;
        uint count = GetLeftAwdCnt(id);
        //    0：不可再领  1：可领但未领  2：已领  3：显示领取
        bool isAgain = CheckAgain(again);
        if (isAgain && count == 1)
        {
            btype = 2;
        }
        else if (getAllDataByID(id).type == 2)
        {
            btype = 3;
        }
        else
        {
            btype = 1;
        }

        return btype;
    }

    /// <summary>
    /// With the repeat flag on and a condition present, the condition text shows only while the
    /// claim flag is 1; with no repeat condition, ids above 24 get a fixed text and the rest get
    /// none.
    /// </summary>
    string getAgainDesc(uint id, uint again, msg_recharge_info_attack attchk)
    {
        string againLab = string.Empty;
        if (CheckAgain(again) && attchk != null)
        {
            uint count = GetLeftAwdCnt(id);
            againLab = (count == 1 ? GetDescByTp(attchk.type, attchk.min, attchk.max) : string.Empty);
        }
        else if ( id > 24)
        {
            againLab = SystemManager.database.GetLanguagePark("active", "charge_return18");
        }
        else
        {
            againLab = string.Empty;
        }
           
        return againLab;
    }

    string GetDescByTp(uint tp, uint min, uint max)
    {
        string againLab = string.Empty;
        if (tp == 1)//霸者vip
        {
            againLab = SystemManager.database.GetLanguagePark("active", "charge_return3");
        }
        else if (tp == 2)//神器
        {
            // The condition range has to span both ids of a configured pair; pairs are tried in
            // order and the first match wins, so a range covering several pairs shows the first
            // one's text.
            if (min <= ExpPetId[0] && max >= ExpPetId[1])
            {
                againLab = SystemManager.database.GetLanguagePark("active", "charge_return4");
            }
            else if (min <= Level2RideId[0] && max >= Level2RideId[1])
            {
                againLab = SystemManager.database.GetLanguagePark("active","charge_return5");
            }
            else if (min <= Level3RideId[0] && max >= Level3RideId[1])
            {
                againLab = SystemManager.database.GetLanguagePark("active", "charge_return6");
            }
            else if (min <= Level7HideWeaponId[0] && max >= Level7HideWeaponId[1])
            {
                againLab = SystemManager.database.GetLanguagePark("active", "charge_return8");
            }
        }
        else if (tp == 3)
        {
            againLab = DebugTrace.Printf(SystemManager.database.GetLanguagePark("active", "charge_return7"), new string[] { min.ToString() });
        }
        else if (tp == 4)
        {
            // Equal bounds fill the template with one value; a range fills it with both.
            if (min == max)
            {
                againLab = DebugTrace.Printf(SystemManager.database.GetLanguagePark("active", "charge_return9"), new string[] { min.ToString() });
            }
            else
            {
                againLab = DebugTrace.Printf(SystemManager.database.GetLanguagePark("active", "charge_return9"), new string[] { min.ToString(), max.ToString() });
            }
        }
        else if (tp == 5)
        {
            if (min == max)
            {
                againLab = DebugTrace.Printf(SystemManager.database.GetLanguagePark("active", "charge_return10"), new string[] { min.ToString() });
            }
            else
            {
                againLab = DebugTrace.Printf(SystemManager.database.GetLanguagePark("active", "charge_return10"), new string[] { min.ToString(), max.ToString() });
            }
        }
        return againLab;
    }

    /// <summary>
    /// Checks the player against the tier's extra condition: type 1 needs a nonzero VIP level, type
    /// 2 asks the bag for equipment within the id range, and types 3 to 5 need a computed count or
    /// level inside min to max inclusive. A missing condition or an unknown type yields false.
    /// </summary>
    bool getCondition(msg_recharge_info info)
    {
        bool isbag = false;
        if (info.attchk != null)
        {
            switch (info.attchk.type)
            {
                case 1:
                    isbag = PlayerManager.characterInfo.vip != 0 ? true : false;
                    break;
                case 2:
                    isbag = PlayerManager.bagPacks.GetEquipItemById(info.attchk.min, info.attchk.max);
                    break;
                case 3:
                    int sum = PlayerManager.bagPacks.GetEquipItemByFbCnt();
                    isbag = (sum >= info.attchk.min && sum <= info.attchk.max) ? true : false;
                    break;
                case 4:
                    int avelvl = PlayerManager.bagPacks.GetEquipFlvl();
                    isbag = (avelvl >= info.attchk.min && avelvl <= info.attchk.max) ? true : false;
                    break;
                case 5:
                    int avelvl1 = PlayerManager.bagPacks.GetWeaponAddLvl(6);
                    isbag = (avelvl1 >= info.attchk.min && avelvl1 <= info.attchk.max) ? true : false;
                    break;
                default:
                    break;
            }
        }
        return isbag;
    }


    void SetActStarTime(List<msg_recharge_info> infos)
    {
        // Since the field is unsigned, this test passes only while it is 0; the smallest begin
        // becomes the start. Example: begins 300, 120 and 250 give 120.
        if (_actStarTm <= 0)
        {
            List<uint> items = new List<uint>();
            for (int i = 0; i < infos.Count; i++)
            {
                items.Add(infos[i].begin);
            }
            items.Sort();
            if (items.Count > 0)
            {
                _actStarTm = items[0];
            }

            items = null;
        }

    }
    bool CheckAgain(uint again)
    {
        return again == 1;
    }

    /// <summary>
    /// The claim flag for this id, or 0 when the player has no entry for it.
    /// </summary>
    uint GetLeftAwdCnt(uint id)
    {
        msg_recharge_info info = getSelfDataByID(id);
        uint count = info != null ? info.flag : 0;
        return count;
    }


    /// <summary>
    /// Combines today's amount with the tier definition; an id missing from all_rechage_info cannot
    /// be claimed.
    /// </summary>
    bool GetIsCanGet(uint id, uint tpval)
    {
        bool canget = false;
        uint yb = GetCurDayChargeYb();
        msg_recharge_info info = getAllDataByID(id);
        if (info != null)
        {
            canget = GetComCondition(info, yb);
        }

        return canget;
    }

    /// <summary>
    /// Takes the last claim-state entry with a nonzero id, then from there on picks the largest yb
    /// among entries with id 0 and flag 0, or 0 when there are none. Example: ids 5, 0 (yb 30) and
    /// 0 (yb 80), all flag 0, give 80.
    /// </summary>
    uint GetCurDayChargeYb()
    {
        List<msg_recharge_info> items = new List<msg_recharge_info>();
        uint yb = 0;
        if (player_rechage_info != null)
        {
            int indx = 0;
            for (int i = 0; i < player_rechage_info.Count; i++)
            {
                msg_recharge_info info = player_rechage_info[i];
                if (info.id > 0)
                {
                    indx = i;
                }
            }
            for (int i = indx; i < player_rechage_info.Count; i++)
            {
                msg_recharge_info info = player_rechage_info[i];
                if (info.id == 0 && info.flag == 0)
                {
                    items.Add(info);
                }
            }
            if (items.Count > 0)
            {
                items.Sort((big, small) => small.yb.CompareTo(big.yb));
                yb = items[0].yb;
            }
        }
        return yb;
    }
    /// <summary>
    /// Returns the first daily tier, in ascending id order, that has no claim-state entry with the
    /// same nonzero id and a nonzero flag; null when every one has such an entry.
    /// </summary>
    msg_recharge_info getCurCanGetAct()
    {
        if (secondGetAwd != null && player_rechage_info != null)
        {
            for (int i = 0; i < secondGetAwd.Count; i++)
            {
                msg_recharge_info info = secondGetAwd[i];
                bool isGet = false;
                for (int j = 0; j < player_rechage_info.Count; j++)
                {
                    if (player_rechage_info[j].id > 0 && info.id == player_rechage_info[j].id && player_rechage_info[j].flag != 0)
                    {
                        isGet = true;
                        break;
                    }
                }
                if (!isGet)
                {
                    return info;
                }
            }
        }
        return null;
    }
    /// <summary>
    /// Sign-in tiers can be claimed while no claim record exists and the claimed count reaches
    /// tpval; other tiers use the claim flag: 0 needs today's amount to reach tpval, 1 needs
    /// getCondition, and 2 or any other value gives false.
    /// </summary>
    bool GetComCondition(msg_recharge_info info, uint yb)
    {
        if (info == null)
        {
            return false;
        }
        bool isComCondition = info.type == 2;
        uint flag = 0;
        msg_recharge_info serInfo = getSelfDataByID(info.id);
        if (serInfo != null)
        {
            flag = serInfo.flag;
        }
        bool canget = false;
        if (isComCondition)
        {
            msg_recharge_continuity conInfo = getSelfContinutyDataByID(info.id);
            if (conInfo == null)
            {
                int allCont = GetAllAwdCnt();
                canget = allCont >= info.tpval;
            }
            else
            {
                canget = false;
            }
        }
        else
        {
            if (flag == 0)
            {
                canget = yb >= info.tpval;
            }
            else if (flag == 1)
            {
                canget = getCondition(getAllDataByID(info.id));
            }
            else if (flag == 2)
            {
                canget = false;
            }
        }
        return canget;
    }


    /// <summary>
    /// Sends a request of type 89 whose subtype is the given tier kind; an id of 0 is left unset on
    /// the request.
    /// </summary>
    public void GetAwdByTp(uint tp, uint id = 0)
    {
        c2s_ply_msg req = new c2s_ply_msg();
        req.tp = 89;
        req.subtp = tp;
        if (id > 0)
        {
            req.id = id;
        }
        NetworkManager.ClientHandle.Send(req);
    }


    /// <summary>
    /// Init runs first so that GetDescByTp has its configured pairs; the scan stops at the first
    /// claimable tier.
    /// </summary>
    public bool RedCheckBack()
    {
        bool isRedInfo = false;
        Init();
        if (all_rechage_info != null)
        {
            for (int i = 0; i < all_rechage_info.Count; i++)
            {
                if (CheckRedInfo(all_rechage_info[i]))
                {
                    isRedInfo = true;
                    break;
                }
            }
        }
        
        return isRedInfo;
    }

    public void OnClickTitleUpBtn()
    {
        // Sets a static callback so the shop reopens this panel when it returns, then opens the
        // shop on toggle 2.
        PadBase.needCallBack = true;
        PadBase.cachePb = null;
        PadBase.callback = () =>
        {
            GUIManager.ChargeBackPanel.ShowPad(true);
        };
        GUIManager.PadShop.SetCurrentToggle(2);
        GUIManager.PadShop.ShowPad(true);
    }
}

/// <summary>
/// Display data for one reward row, filled by TransInfo and handed to DailyChargeAwdModel.SetData.
/// </summary>
public class RechargeShowInfo
{
    public uint id;
    public string TitleDesc;
    public string RechargeDesc;
    public string LeftCount;

    public string BtnDesc;
    public string AgainDesc;
    public bool CanGet;

    public List<ItemInfo> ShowItems;
    /// <summary>
    /// setBtnType assigns 1, 2 or 3.
    /// </summary>
    public int BtnType; // 0：不可再领  1：可领但未领  2：已领 3：领取
}
