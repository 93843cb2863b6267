/*
 * Drives the VIP panel, in which showing the pad requests VIP data and the callback builds the
 * whole view. ShowPad(true) calls UpdateAll, which asks GameDataManager.vipInfoData for data and
 * passes refreshVipUI as the callback. refreshVipUI sets hasGetaward from the daily gift entries,
 * then UpdateVip toggles the bottom bars, status and day label and fills the reward slots through
 * SetAward. The slots come from creatckbag, so it must run before SetAward can fill anything. The
 * buy button either sends a claim request or opens a purchase pad whose callback uses the VIP item
 * if the bag holds one.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using NetSocket.Request;
using XLua;

public class Pad_Vip : PadBase
{

    /// <summary>
    /// Template whose gameObject is cloned once for each reward slot in CreateGuiBagItems.
    /// </summary>
    public GuiBagItem templateBg;
    public UILabel name;

    public GameObject state;
    public UILabel day;
    public UILabel btn_get_text;
    public GameObject bottom;
    public GameObject bottom1;
    public GameObject itemParent;
    //vip每日礼包礼品
    public GuiBagItem[] awardItems;

    /// <summary>
    /// Written only by refreshVipUI and read by UpdateVip to choose between the claim bar (bottom)
    /// and the already-claimed bar (bottom1).
    /// </summary>
    private bool hasGetaward = false;    //是否领取过vip每日礼包


    #region sx_DataHotfix
    /// <summary>
    /// One static delegate per method; whenever one is set, that method hands its work to the
    /// delegate (with this and its arguments) and skips its own body.
    /// </summary>
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor = null;
    private static __Gen_Hotfix_Delegate0 __Hotfix0_Awake = null;
    private static __Gen_Hotfix_Delegate0 __Hotfix0_setCharacterName = null;
    private static __Gen_Hotfix_Delegate0 __Hotfix0_creatckbag = null;
    private static __Gen_Hotfix_Delegate656 __Hotfix0_CreateGuiBagItems = null;
    private static __Gen_Hotfix_Delegate29 __Hotfix0_ShowPad = null;
    private static __Gen_Hotfix_Delegate0 __Hotfix0_UpdateAll = null;
    private static __Gen_Hotfix_Delegate3 __Hotfix0_refreshVipUI = null;
    private static __Gen_Hotfix_Delegate0 __Hotfix0_UpdateVip = null;
    private static __Gen_Hotfix_Delegate0 __Hotfix0_SetAward = null;
    private static __Gen_Hotfix_Delegate0 __Hotfix0_SetDay = null;
    private static __Gen_Hotfix_Delegate0 __Hotfix0_OnClickClose = null;
    private static __Gen_Hotfix_Delegate0 __Hotfix0_OnClickBuy = null;
    private static __Gen_Hotfix_Delegate0 __Hotfix0_ContineBuyVip = null;
    private static __Gen_Hotfix_Delegate0 __Hotfix0__buyVipCB = null;
    private static __Gen_Hotfix_Delegate0 __Hotfix0_OnClickCharge = null;
    #endregion

    public Pad_Vip()
    {
        if (_c__Hotfix0_ctor != null)
        {
            _c__Hotfix0_ctor(this);

                return;
        }
    }
    void Awake()
    {

        if (__Hotfix0_Awake != null)
        {
            __Hotfix0_Awake(this);

                return;
        }
        name.text = PlayerManager.characterInfo.name;



    }
    /// <summary>
    /// 显示角色名字
    /// </summary>
    public void setCharacterName()
    {

        if (__Hotfix0_setCharacterName != null)
        {
            __Hotfix0_setCharacterName(this);

                return;
        }
        name.text = PlayerManager.characterInfo.name;

    }
    [ContextMenu("creatckbag")]
    //创建背包
    public void creatckbag()
    {

        if (__Hotfix0_creatckbag != null)
        {
            __Hotfix0_creatckbag(this);

                return;
        }
        // Clearing the array makes the check below always pass, so destroying the old children and
        // rebuilding five slots 85 units apart happens on every call.
        awardItems = null;
        NGUITools.DestroyChildren(itemParent.transform);
        if (awardItems == null || awardItems.Length == 0)
        {

            awardItems = CreateGuiBagItems(itemParent.transform, 5, 85);
        }

    }
    /// <summary>
    /// 创建背包Items
    /// </summary>
    /// <param name="tf"></param>
    /// <returns></returns>
    public GuiBagItem[] CreateGuiBagItems(Transform tf, int column, float width)
    {

        if (__Hotfix0_CreateGuiBagItems != null)
        {
            return __Hotfix0_CreateGuiBagItems(this, tf, column, width);
        }
        // The result always has exactly column entries; a column of 0 gives an empty array and
        // instantiates nothing.
        GuiBagItem[] item = new GuiBagItem[column];
        Vector3 pos = Vector3.zero;

        for (int i = 0; i < column; i++)
        {
            GameObject itemObj = UnityEngine.Object.Instantiate(templateBg.gameObject);
            itemObj.transform.parent = tf;
            // Slots sit in one row along x, so with width 85 slot i=2 lands at x=170 and slot 4 at
            // x=340.
            pos.x = width * i;
            itemObj.transform.localPosition = pos;
            // Reparenting through transform.parent keeps world scale, so local scale is reset to
            // one to match the parent.
            itemObj.transform.localScale = Vector3.one;

            itemObj.transform.GetComponent<GuiBagItem>().Maincreat();
            itemObj.transform.GetComponent<GuiBagItem>().SetIcon(string.Empty);

            item[i] = itemObj.transform.GetComponent<GuiBagItem>();
        }


        return item;
    }

    //显示界面
    public override void ShowPad(bool isShow)
    {

        if (__Hotfix0_ShowPad != null)
        {
            __Hotfix0_ShowPad(this, isShow);

                return;
        }
        // The base pad is shown or hidden first; a data request is made only when showing, never
        // when hiding.
        base.ShowPad(isShow);
        if (isShow)
        {

            //请求界面数据
            UpdateAll();
        }
    }

    public void UpdateAll()
    {

        if (__Hotfix0_UpdateAll != null)
        {
            __Hotfix0_UpdateAll(this);

                return;
        }
        // refreshVipUI receives the resulting vip_info, so the view updates only through that
        // callback.
        GameDataManager.vipInfoData.getVipData(0, 0, refreshVipUI);

    }

    public void refreshVipUI(vip_info vipdata)
    {

        if (__Hotfix0_refreshVipUI != null)
        {
            __Hotfix0_refreshVipUI(this, vipdata);

                return;
        }
        // Read before the award loop, but it only decides whether SetDay runs; UpdateVip makes its
        // own check on characterInfo.vip.
        bool isVip = GameDataManager.vipInfoData.isVip();

        if (vipdata.fbvip_awd != null)
        {
            if (vipdata.fbvip_awd.Count > 0)
            {
                foreach (fbvip_awd itm in vipdata.fbvip_awd)
                {
                    // Only entries with lvl 2 count. If several match, the last one decides the
                    // flag, and a get_state other than 0, 1 or 2 leaves it unchanged.
                    if (itm.lvl != 2)
                    {
                        continue;
                    }
                    if (itm.get_state == 2)
                    {
                        hasGetaward = true;
                    }
                    else if (itm.get_state == 1)
                    {
                        hasGetaward = false;
                    }
                    else if (itm.get_state == 0)
                    {
                        hasGetaward = false;
                    }

                }
            }
            else if (vipdata.vip > 0)
            {//vip见过就为true
                hasGetaward = true;
            }
        }

        // UpdateVip must run after the flag is set, because it reads hasGetaward to pick which
        // bottom bar to show.
        UpdateVip();

        if (isVip)
        {
            SetDay();
        }
    }

    public void UpdateVip()
    {

        if (__Hotfix0_UpdateVip != null)
        {
            __Hotfix0_UpdateVip(this);

                return;
        }
        // Three layouts: VIP and claimed shows bottom1 only; VIP and unclaimed shows bottom with
        // the "vip1" text and rewards; non-VIP shows bottom with "vip2", the state object and
        // rewards, and hides the day label.
        if (PlayerManager.characterInfo.vip > 0)
        {//显示vip或体验vip的信息
            if (hasGetaward == true)
            {//领取过vip的礼物
                NGUITools.SetActive(bottom.gameObject, false);
                NGUITools.SetActive(bottom1.gameObject, true);
            }
            else
            {
                NGUITools.SetActive(bottom.gameObject, true);
                btn_get_text.text = SystemManager.database.GetLanguagePark("lan_panel", "vip1");

                NGUITools.SetActive(bottom1.gameObject, false);
                SetAward();
            }
            // For any VIP the state object is hidden and the day label shown; its text is filled
            // later by SetDay from refreshVipUI.
            NGUITools.SetActive(state, false);
            NGUITools.SetActive(day.gameObject, true);

        }
        else
        {//没有vip和体验vip的状态信息
            NGUITools.SetActive(bottom.gameObject, true);
            btn_get_text.text = SystemManager.database.GetLanguagePark("lan_panel", "vip2");

            NGUITools.SetActive(bottom1.gameObject, false);
            NGUITools.SetActive(state, true);
            NGUITools.SetActive(day.gameObject, false);
            SetAward();
        }
    }
    /// <summary>
    /// 设置vip特权
    /// </summary>
    public void SetAward()
    {

        if (__Hotfix0_SetAward != null)
        {
            __Hotfix0_SetAward(this);

                return;
        }
        // The reward list depends on the character's camp, sex and carr, so players with different
        // values see different rewards.
        List<int> rewards = CfgDatabase.clientGeneralConfig.GetClientVipAwd((int)PlayerManager.characterInfo.camp, (int)PlayerManager.characterInfo.sex, PlayerManager.characterInfo.carr);
        // With no configured rewards the slots keep whatever they showed before.
        if (rewards == null)
        {
            return;
        }
        for (int i = 0; i < rewards.Count; i++)
        {
            // Rewards beyond the slot count are dropped. With 7 rewards and 5 slots, only indices
            // 0–4 are set; with 3 rewards, slots 3 and 4 are left untouched.
            if (awardItems != null && (awardItems.Length >= (i + 1)))
            {
                GuiBagItem tempItemInfo = awardItems[i];
                tempItemInfo.SetValue(rewards[i]);

            }

        }
    }
    /// <summary>
    /// 设置vip或体验vip的剩余天数
    /// </summary>
    public void SetDay()
    {

        if (__Hotfix0_SetDay != null)
        {
            __Hotfix0_SetDay(this);

                return;
        }
        // The "[fff004]...[-]" pair is NGUI colour markup, so only the caption is coloured and the
        // expireDay number after it is not.
        day.text = "[fff004]" + SystemManager.database.GetLanguagePark("lan_panel", "vip3") + "：[-]" + GameDataManager.vipInfoData.expireDay;
    }
    /*关闭*/
    public void OnClickClose()
    {

        if (__Hotfix0_OnClickClose != null)
        {
            __Hotfix0_OnClickClose(this);

                return;
        }
        ShowPad(false);
    }
    /// <summary>
    /// 购买vip或体验vip
    /// </summary>
    public void OnClickBuy()
    {

        if (__Hotfix0_OnClickBuy != null)
        {
            __Hotfix0_OnClickBuy(this);

                return;
        }
        if (GameDataManager.vipInfoData.isVip())
        {
            // A VIP claims the daily gift with lvl 2, the same level refreshVipUI filters on; the
            // panel itself is not refreshed here.
            NetworkManager.ClientHandle.Send(new c2s_get_vip() { awdtp = 3, lvl = 2 });
        }
        else
        {
            /*购买*/
            uint vipNeedItmId = CfgDatabase.clientGeneralConfig.GetVipNeedItm();

            // Opens a one-item purchase of the configured VIP item, with _buyVipCB as the purchase
            // callback.
            TempShop ts = new TempShop() { buyType = "shop", tpid = vipNeedItmId, npcid = 0u, mktp = 1u, buydata = null, gift_cid = -1, cnt = 1u, buyCallback = _buyVipCB };

            UIToolTipManager.Instance.ShowShopSecondPad(true, ts);

        }
        // The click sound plays in both branches, after the request or pad is issued.
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
    /// <summary>
    /// 背包有体验卡或者想续费，点击进行续费
    /// </summary>
    public void ContineBuyVip()
    {

        if (__Hotfix0_ContineBuyVip != null)
        {
            __Hotfix0_ContineBuyVip(this);

                return;
        }
        // Unlike OnClickBuy, this always opens the purchase pad, whether or not the player is
        // already VIP.
        uint vipNeedItmId = CfgDatabase.clientGeneralConfig.GetVipNeedItm();
        TempShop ts = new TempShop() { buyType = "shop", tpid = vipNeedItmId, npcid = 0u, mktp = 1u, buydata = null, gift_cid = -1, cnt = 1u, buyCallback = _buyVipCB };

        UIToolTipManager.Instance.ShowShopSecondPad(true, ts);
    }
    /// <summary>
    /// 购买回调，背包中有vip卡则直接使用
    /// </summary>
    private void _buyVipCB()
    {

        if (__Hotfix0__buyVipCB != null)
        {
            __Hotfix0__buyVipCB(this);

                return;
        }
        //直接使用会检查这个vip体验卡是否存在，存在就使用他
        uint vipNeedItmId = CfgDatabase.clientGeneralConfig.GetVipNeedItm();
        int count = PlayerManager.bagPacks.GetItemCount((int)vipNeedItmId);

        // The item is used only when the bag holds at least one; with a count of 0 the callback
        // does nothing.
        if (count > 0)
        {
            GameDataManager.itemData.UseItem((int)vipNeedItmId, 0u);//在背包检测
        }

    }
    /// <summary>
    /// 充值
    /// </summary>
    public void OnClickCharge()
    {

        if (__Hotfix0_OnClickCharge != null)
        {
            __Hotfix0_OnClickCharge(this);

                return;
        }
        // The shop tab is set before the shop pad is shown, so the pad opens on tab 2.
        GUIManager.PadShop.SetCurrentToggle(2);

        GUIManager.PadShop.ShowPad(true);
    }
}
