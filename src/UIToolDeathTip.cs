/*
 * Drives the death panel. On enable it localizes labels, loads two textures and sends a
 * c2s_get_vip request. ShowMsg takes a VIP reply, stores the respawn count in vipNum and schedules
 * AutoBrith. Show(killName, sure, cancel) opens the panel and stores the callbacks that
 * OnClickSure and OnClickCancel run later. While tmLong is positive, Update redraws the countdown
 * from server time every frame and hides the panel once the time loses its seconds field. A
 * respawn needs vipNum above zero or a bag item whose tpid matches the "live" item id; without
 * either, OnClickSure opens a purchase pad.
 */
using UnityEngine;
using NetSocket;
using System;
using System.Collections.Generic;
using XLua;

[Hotfix]
public class UIToolDeathTip : MonoBehaviour {

    public UITexture diban;
    public UITexture yezi;

    /// <summary>
    /// Names of the textures loaded in OnEnable; OnDisable passes this same list to unLoadTexeures,
    /// so both loads must register here.
    /// </summary>
    List<string> textureNameList = new List<string>();
    public UILabel vipLabTex;					//vip次数
    public UILabel reBrithLabTex;				//原地复活倒计时
    public UILabel deathLabTex;					//被击杀玩家名字
    public UIButton closeBtn;					//关闭
    public UIButton dzBtn;						//打造
    public UIButton hcBtn;						//合成	
    public UIButton vipBtn;						//快捷入口vip;
    public UILabel lab01;                       // 退出文字
    public UILabel btnlab01;                    // 按钮文字
    public UILabel btnlab02;                    // 按钮文字
    /// <summary>
    /// Update compares this target with Connection.cur_server_tm / 1000; while it is zero or below,
    /// Update does nothing.
    /// </summary>
    public long tmLong = 0L;					//原地复活倒计时
    /// <summary>
    /// Respawn count from the last ShowMsg reply; any value above zero lets OnClickSure and
    /// AutoBrith respawn without checking the bag.
    /// </summary>
    uint vipNum = 0;
    /// <summary>
    /// Set true by OnClickSure when no "live" item was found and the buy pad was opened; set false
    /// after an item respawn or a cancel.
    /// </summary>
    public bool bolDeal = false;   // 弹窗中转

    public void OnClickClosePanel() 
    {
        Show(false);
    }

    public void OnClickDzPanel() 
    {
        UrlTrigger.Linkfun("openui_smithy");
    }

    public void OnClickHcPanel() 
    {
        UrlTrigger.Linkfun("openui_compose");
    }

    public void OnClickVipPanel() 
    {
        // The toggle is set before ShowPad so the shop opens on tab index 3.
        GUIManager.PadShop.SetCurrentToggle(3);
        GUIManager.PadShop.ShowPad(true);
    }

    public void OnClickBqPanel()
    {
        GUIManager.pad_GetStronger.ShowPad(true);
    }
    /// <summary>
    /// 死亡复活显示/关闭
    /// </summary>
    public void Show(bool isShow) 
    {
        gameObject.SetActive(isShow);
        if (!isShow)
        {
            // Only hiding restores the joystick; showing leaves it as it is.
            WorldManager.Instance.ShowJoyStick(true,true);
        }
    }

    void OnEnable()
    {
		lab01.text = SystemManager.database.GetLanguagePark("tooltippanel", "deathtiplab0");
        btnlab01.text = SystemManager.database.GetLanguagePark("tooltippanel", "deathtiplab1");
        btnlab02.text = SystemManager.database.GetLanguagePark("tooltippanel", "deathtiplab2");
		var msg = new NetSocket.Request.c2s_get_vip(); 
		// ShowMsg accepts the s2c_get_vip_res message type, which sets vipNum and starts the
		// auto-respawn timer.
		NetworkManager.ClientHandle.Send(msg);
        UIUtility.LoadTexture("siwangdiban", diban, textureNameList);
        UIUtility.LoadTexture("siwangdibanlvye", yezi, textureNameList);
    }

    void OnDisable()
    {
        // Cancelling the pending AutoBrith stops a hidden panel from respawning the player ten
        // seconds later.
        CancelInvoke("AutoBrith");
        UIUtility.unLoadTexeures(textureNameList);
    }
    /// <summary>
    /// 原地复活倒计时
    /// </summary>
    void Update()
    {
        if (tmLong > 0)
        {
            // Server time is divided by 1000 before the subtraction so that it is in the same unit
            // as tmLong.
            long serverTime = Connection.cur_server_tm / 1000;

            string countTime = UIUtility.get_time((uint)(tmLong - serverTime), true, true);//获取当前时间
            string rebrithTemp = SystemManager.database.GetLanguagePark("deathTip", "rebrithLab");
            // Only the third field of the split time is shown, so a result like "00:00:07" puts
            // "07" plus the localized seconds text in the label. Fewer than three fields ends the
            // countdown.
            string[] timeStrs = countTime.split(":");
            //关闭倒计时窗口
            if (timeStrs.Length > 2)
            {
                reBrithLabTex.text = DebugTrace.Printf(rebrithTemp, timeStrs[2] + SystemManager.database.GetLanguagePark("title_time", "second_text"));
            }
            else
            {
                // Show(false) also restores the joystick.
                this.Show(false);
                reBrithLabTex.text = DebugTrace.Printf(rebrithTemp, "0秒");
            }

        }

    }
    /// <summary>
    /// 原地复活消息
    /// </summary>
    public void ShowMsg(NetSocket.Request.s2c_get_vip_res msg) 
    {
        string vipTemp = SystemManager.database.GetLanguagePark("deathTip", "vipLab");
        if (msg.vip_data != null)
        {
            // The count is shown out of a fixed 5, so respawn 2 prints "2/5".
            vipLabTex.text = DebugTrace.Printf(vipTemp, msg.vip_data.respawn + "/5");
            vipNum = msg.vip_data.respawn;
        }
        else 
        {
            // A reply without vip_data counts as zero respawns, which sends later respawns down
            // the bag-item path.
            vipLabTex.text = DebugTrace.Printf(vipTemp, "0/5");
            vipNum = 0;
        }
        // Every reply schedules an AutoBrith call 10 seconds later, replacing any pending one.
        CancelInvoke("AutoBrith");
        Invoke("AutoBrith", 10);
    }

    void AutoBrith()
    {
        // Auto-respawn runs only when system data is loaded and the autoRespawn setting is on.
        if (GameDataManager.systemData != null &&
            GameDataManager.systemData._autoData["autoRespawn"]._bool)
        {
            if (vipNum > 0)
            {
                OnClickSure();
            }
            else {
                // OnClickSure is called here only when a "live" item exists, so auto-respawn never
                // opens the buy pad.
                foreach (KeyValuePair<uint, BagItem> content in PlayerManager.bagPacks.BagItemPackIndexs)
                {
                    if (content.Value.info.tpid == CfgDatabase.clientGeneralConfig.get_itemId_byFeatures("live"))
                    {
                        this.OnClickSure();
                        break;
                    }
                }
            }
        }
    }
    /// <summary>
    /// 玩家地图复生被击杀界面
    /// </summary>
    public void valueRefresh()          // 地图复生界面设置
    {
        string vipTemp = SystemManager.database.GetLanguagePark("deathTip", "vipLab");
        deathLabTex.text = DebugTrace.Printf(vipTemp, string.Empty);


    }
    public void valueRefresh(string killName)           // 地图复生界面设置
    {
        // A null or empty killer name falls back to the localized "enemy" text in the same tool18
        // template.
        if (string.IsNullOrEmpty(killName))
        {
            deathLabTex.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("newpanel", "tool18"), SystemManager.database.GetLanguagePark("skill", "enemy"));
        }
        else
        {
            deathLabTex.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("newpanel", "tool18"), killName);
        }
    }

    /// <summary>
    /// 玩家地图复生被击杀界面
    /// </summary>
    /// <param name="sure">确定回调</param>
    /// <param name="cancel">取消回调</param>
    public void Show(string killName, Action sure, Action cancel)
    {
        Show(true);
        valueRefresh(killName);
        // A null callback leaves the stored one in place; a non-null one replaces the stored
        // callback instead of adding to it.
        if (sure != null)
        {
            ActionOnSure = null;
            ActionOnSure += sure;
        }
        if (cancel != null)
        {
            ActionOnCancel = null;
            ActionOnCancel += cancel;
        }
    }

    /// <summary>
    /// With no stored sure callback, nothing respawns and the panel stays open, though the joystick
    /// and sound still run. Otherwise a VIP respawn is tried first, then a bag "live" item; either
    /// success runs the callback and hides the panel.
    /// </summary>
    public void OnClickSure()
    {
        if (ActionOnSure != null)
        {
            if (vipNum > 0)
            {
                ActionOnSure();
                Show(false);
            }
            else
            {
                bool isNoneItem = true;
                foreach (KeyValuePair<uint, BagItem> content in PlayerManager.bagPacks.BagItemPackIndexs)
                {
                    if (content.Value.info.tpid == CfgDatabase.clientGeneralConfig.get_itemId_byFeatures("live"))
                    {
                        ActionOnSure();
                        Show(false);
                        isNoneItem = false;
                        break;
                    }
                }
                if (isNoneItem)
                {
                    // With no item, the buy pad opens for one "live" item, bolDeal is flagged and
                    // the death panel stays open.
                    OnClickBuy();
                    bolDeal = true;
                }
                else
                {
                    bolDeal = false;
                }
            }

        }
        if (WorldManager.Instance != null)
        {
            WorldManager.Instance.ShowJoyStick(true, true);
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    public void OnClickCancel()
    {
        Show(false);
        bolDeal = false;
        if (WorldManager.Instance != null)
        {
            WorldManager.Instance.ShowJoyStick(true, true);
        }
        if (ActionOnCancel != null)
        {
            ActionOnCancel();
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    public void OnClickBuy()
    {
        // Builds a shop purchase for one "live" item; mktp 1 and gift_cid -1 are passed as they
        // stand.
        TempShop tempShop = new TempShop();
        tempShop.buyType = "shop";
        tempShop.tpid = CfgDatabase.clientGeneralConfig.get_itemId_byFeatures("live");
        tempShop.mktp = 1;
        tempShop.gift_cid = -1;
        UIToolTipManager.Instance.ShowShopSecondPad(true, tempShop);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    public void OnClickBirth()
    {
        // Sends a respawn request with arguments 1, 1 directly, skipping the VIP and item checks
        // that OnClickSure makes.
        PlayController.Instance.SendRespawnMessage(1, 1);
    }

    /// <summary>
    /// Set by Show(killName, sure, cancel) and kept across panel hides until a later non-null
    /// argument replaces them.
    /// </summary>
    private event Action ActionOnSure = null;
    private event Action ActionOnCancel = null;
}
