/*
 * Drives a panel with two second-level tabs. Tab 0 shows charBackModel1 and asks the server for
 * activity data. Tab 1 shows charBackModel2, which is fed from convert configs filtered by the
 * player's attributes. On each ShowPad, tab visibility is recomputed from the time windows of the
 * charge-back activities, compared with server time. Server update methods forward to
 * charBackModel1. CheckRedPoint combines both models' checks into per-tab red points and the main
 * red point. The convert list is built lazily once and exposed through ShowItems.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Cross;
using NetSocket.Request;
public class Pad_ChargeBack : PadBase
{
    [UIFieldTooltip("主背景")]
    public UITexture MainBg;
    public TextureManager LeftTogTextureManager;
    [UIFieldTooltip("title")]
    public UILabel title;
    [UIFieldTooltip("侧边栏1级Tog文本")]
    public UILabel[] leftTogs;
    [UIFieldTooltip("侧边栏1级Tog文本")]
    public UILabel[] leftTogsBg;
    [UIFieldTooltip("侧边栏2级Tog")]
    public GameObject[] LeftSecondTog;
    /// <summary>
    /// Filled in Awake from the UILabel on child 0 of each second-level tab.
    /// </summary>
    private UILabel[] LeftSecondTogLabs;
    public ChargeBackModel1 charBackModel1;
    public ChargeBackModel2 charBackModel2;
    [UIFieldTooltip("左边红点")]
    public GameObject[] LeftReds;
    [UIFieldTooltip("主红点")]
    public GameObject BigRed;
    public Transform Fram;
    [UIFieldTooltip("固定布局")]
    public UIAnchor anchorFit;

    private bool firstSetConvert = true;
    private List<Variant> showItems = new List<Variant>();

    protected override void Awake()
    {
        base.Awake();
        LeftSecondTogLabs = new UILabel[LeftSecondTog.Length];
        for (int i = 0; i < LeftSecondTog.Length; i++)
        {
            LeftSecondTogLabs[i] = LeftSecondTog[i].transform.GetChild(0).GetComponent<UILabel>();
        }
        // Only tabs 0 and 1 get handlers, and Awake indexes both, so LeftSecondTog needs at least
        // two entries.
        AddClick(LeftSecondTog[0], () =>
        {
            LeftSecondToggleValueChange(0);
        });
        AddClick(LeftSecondTog[1], () =>
        {
            LeftSecondToggleValueChange(1);
        });
        title.text = SystemManager.database.GetLanguagePark("active", "charge_return19");
        leftTogs[0].text = SystemManager.database.GetLanguagePark("active", "charge_return18");
        leftTogsBg[0].text = SystemManager.database.GetLanguagePark("active", "charge_return18");

        LeftSecondTogLabs[0].text = SystemManager.database.GetLanguagePark("active", "charge_return13");
        LeftSecondTogLabs[1].text = SystemManager.database.GetLanguagePark("active", "charge_return14");

        AdjustForIpx(anchorFit);
    }

    public static void AddClick(GameObject go,Action action)
    {
        UIEventListener Get = UIEventListener.Get(go);
        if (Get == null)
        {
            UnityEngine.Debug.LogError("there is no UIEventListener on " + go.name);
            return;
        }
        // Assigns onClick instead of adding to it, so an earlier handler on the same listener is
        // replaced. The sound plays even when action is null.
        Get.onClick = (obj) =>
        {
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
            if (action != null)
                action();
        };
    }
    protected override void OnEnable()
    {
        base.OnEnable();
        // The "bg1" texture is loaded on each enable and unloaded on disable.
        LuaHelper.LoadTexture("bg1", (obj) => { MainBg.mainTexture = obj; });
    }
    protected override void OnDisable()
    {
        base.OnDisable();
        LuaHelper.UnloadObject("bg1", false);
    }

    public override void ShowPad(bool isShow)
    {
        base.ShowPad(isShow);
        // Runs for hiding too, because isShow is not checked.
        SetSecondToggle();
    }

    public override bool CheckRedPoint()
    {
        bool bret = charBackModel1.RedCheckBack();
        LeftReds[0].SetActive(bret);
        // Both checks run even when the first one is true, so both side red points stay current.
        bool aret = charBackModel2.RedCheckBack();
        LeftReds[1].SetActive(aret);
        BigRed.SetActive(bret || aret);
        return bret || aret;
    }

    //页签控制
    private void SetSecondToggle()
    {
        // Dividing by 1000 scales the server time to the unit of starttm and endtm. Both bounds
        // are inclusive; for example, a window of 100 to 200 shows the tab at 200 and hides it at
        // 201.
        long curSec = NetSocket.Connection.cur_server_tm / 1000;
        List<msg_app_act> ChageBackList = GameDataManager.playerFunData.GetChargeback();
        if (ChageBackList != null)
        {
            for (int i = 0; i < ChageBackList.Count; i++)
            {
                bool isShow = curSec >= ChageBackList[i].starttm && curSec <= ChageBackList[i].endtm;
                // Activity i controls tab i, so the activity list must not be longer than
                // LeftSecondTog.
                LeftSecondTog[i].SetActive( isShow );
            }
            // Selects tab 0 whether or not its time window made it visible.
            LeftSecondToggleValueChange(0);
        }
        else
        {
            // With no activity list, every tab is hidden and no tab is selected, so the models
            // keep their previous visibility.
            for (int i = 0; i < LeftSecondTog.Length; i++)
            {
                LeftSecondTog[i].SetActive(false);
            }
        }
    }

    public void LeftSecondToggleValueChange(int index)
    {
        for (int i = 0; i < LeftSecondTog.Length; i++)
        {
            if (index == i)
            {
                LeftSecondTog[i].GetComponent<UISprite>().spriteName = "侧标一级选中";
                if (i == 0)
                {
                    GetInfo();
                    charBackModel1.Show(true);
                }
                else if (i == 1)
                {
                    // The model is shown before SetConvertData because ChargeBackModel2.SetData
                    // returns early while inactive.
                    charBackModel2.Show(true);
                    SetConvertData();
                }
            }
            else
            {
                LeftSecondTog[i].GetComponent<UISprite>().spriteName = "侧标一级非选中";
                if (i == 0)
                {
                    charBackModel1.Show(false);
                }
                else if (i == 1)
                {
                    charBackModel2.Show(false);
                }
            }
        }
    }

    public void Close()
    {
        ShowPad(false);
    }

    /// <summary>
    /// 更新充值配置信息
    /// </summary>
    public void UpdataConf(List<msg_recharge_info> infos)
    {
        charBackModel1.UpdataData(infos);
    }
    /// <summary>
    /// 更新玩家累计充值信息
    /// </summary>
    public void UpdataPlayerChargeInfos(List<msg_recharge_info> infos)
    {
        charBackModel1.UpdataBySubtp3(infos);
    }
    /// <summary>
    /// 更新玩家连续充值的信息
    /// </summary>
    public void UpdataPlayerContinuty(List<msg_recharge_continuity> infos)
    {
        charBackModel1.UpdataContinuty(infos);
    }
    /// <summary>
    /// 更新玩家领取每日奖励后的信息
    /// </summary>
    public void UpdataGetAwdInfo(uint id,uint flag,uint begin,uint end)
    {
        charBackModel1.UpdataGetAwdInfo(id, flag, begin, end);
    }
    /// <summary>
    /// 更新连续充值奖励礼包领取后的信息
    /// </summary>
    public void UpdataAwdContinuity(uint id,uint flag)
    {
        charBackModel1.UpdataGetAwdContinuty(id, flag);
    }
    public void GetInfo()
    {
        // Sends subtype 3 and then subtype 1, both as message type 89.
        SendActMsg(3);
        SendActMsg(1);
    }
    public void SendActMsg(uint sutp)
    {
        c2s_ply_msg msg = new c2s_ply_msg();
        msg.tp = 89;
        msg.subtp = sutp;
        NetworkManager.ClientHandle.Send(msg);
    }
    /// <summary>
    /// Before the first SetConvertData this returns the empty list from the field initializer.
    /// </summary>
    public List<Variant> ShowItems { get { return showItems; } }
    public void SetConvertData()
    {
        // The list is built once and then reused, so later changes to the player's sex, carr or
        // camp do not change it.
        if (firstSetConvert)
        {
            InitConvertData();
            firstSetConvert = false;
        }
        charBackModel2.SetData(showItems);
    }
    private void InitConvertData()
    {
        List<cfg_client_general_info> cfgs = CfgDatabase.clientGeneralConfig.GetActConvertInfo();
        RoleInfo info = PlayerManager.characterInfo;
        int sex = (int)info.sex;
        int carr = info.carr;
        int camp = (int)info.camp;
        int carrlvl = info.carrlvl;

        showItems = new List<Variant>();
        for (int i = 0; i < cfgs.Count; i++)
        {
            Variant item = cfg_root_base.ObjToVariant(cfgs[i], string.Empty, false);
            uint tpid = 0;
            if (item.ContainsKey("tpid"))
            {
                tpid = item["tpid"]._uint;
            }
            else if (item.ContainsKey("itemid"))
            {
                tpid = item["itemid"]._uint;
            }
            // 过滤掉不符合自己属性的
            if(item.ContainsKey("sex") && sex != item["sex"]._int)
            {
                continue;
            } else if(item.ContainsKey("carr") && carr != item["carr"]._int)
            {
                continue;
            }
            else if(item.ContainsKey("camp") && camp != item["camp"]._int)
            {
                continue;
            }
            // Marks every kept entry with isActConvert set to true.
            item["isActConvert"] = new Variant();
            item["isActConvert"] = true;
            showItems.Add(item);
        }

        // Sorts ascending by "id", whatever the lambda's parameter names suggest.
        showItems.Sort((big, small) =>
        {
            return big["id"]._int.CompareTo(small["id"]._int);
        });
    }
}
