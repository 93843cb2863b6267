/*
 * Drives one day cell of a monthly sign-in calendar. InitGiftChild reads the day's sign/cur/patch
 * flags and the month's award config to set the reward item, the VIP double marker and
 * CurrentStatus. CurrentStatus later decides what a click does: 1 means today is not yet signed, 0
 * means a past day that can be patched, and -1 means anything else. The panel's single
 * CheckingEffect object is moved under whichever cell calls SetCheckingEffect last.
 */
using UnityEngine;
using Cross;

public class GiftChildCtr : MonoBehaviour
{
    public GameObject CheckLabel;
    public UILabel NumLabel;
    public GameObject Mark;
    public UISprite CheckBg;
    private int CurrentIndex;
    private UIButtonMessage thisBtn;
    private int CurrentStatus;
    public int currentStatus {
        get { return CurrentStatus; }
    }

    public SignIn _signIn;
    public GuiBagItem LoginItem;
    public UILabel vipLabel;
    public GameObject VipObj;
    public GameObject labbg;
    public UILabel buqian;
    /// <summary>
    /// Award multiplier for the day. It is reset on every init and set only when the config gives a
    /// positive vip_mu.
    /// </summary>
    int vipRate = 0;

    public GiftChildCtr()
    {
        CurrentIndex = -1;
    }

    public void InitGiftChild(Variant data, int index)
    {
        vipRate = 0;
        if (thisBtn == null)
        {
            thisBtn = gameObject.GetComponent<UIButtonMessage>();
        }

        LoginItem.gameObject.SetActive(true);
        int month = GUIManager.PadGiftBad.GetMonth();
        // Awards are keyed by month and a one-based day, so cell index 0 reads day 1.
        cfg_general_awd awd = CfgDatabase.svrGeneralConfig.get_signin_everyday_awd((uint)month, (uint)(index + 1));
        if (awd != null)
        {
            if (awd.itm.data.Count > 0)
            {
                LoginItem.SetValue(awd.itm.data[0].id);
                LoginItem.SetItemNum(awd.itm.data[0].cnt, 0);
            }
            VipObj.SetActive(false);
            if (awd.vip_mu > 0)
            {
                vipRate = awd.vip_mu;
                // A multiplier of 1 is stored but shows no VIP marker; only values above 1 do.
                if (vipRate > 1)
                {
                    VipObj.SetActive(true);
                    vipLabel.text = SystemManager.database.GetLanguagePark("giftqd", "dou");
                }
            }
        }


        CurrentIndex = index;
        CurrentStatus = -1;
        thisBtn.enabled = true;
        if (data["sign"]._bool)//已操作
        {
            Mark.SetActive(true);
            if (data["cur"]._bool)//是今天
            {
                GUIManager.PadGiftBad.currentDay = index;
            }
            SetCheckingEffect(false);
            VipObj.SetActive(false);
            labbg.SetActive(false);
        }
        else//没有操作，分为未来天（false，补签）和现在天数（true，签到）
        {
            if (data["cur"]._bool)//是今天
            {
                if(buqian != null)
                {
                    buqian.gameObject.SetActive(true);
                    buqian.text = SystemManager.database.GetLanguagePark("giftqd", "qiandao");
                }
                Mark.SetActive(false);
                CurrentStatus = 1;
                SetCheckingEffect(true);

                GUIManager.MainGUIPanel.RedBack(true, 4);
                GUIManager.PadGiftBad.TipsRed[0].SetActive(true);
                // Scrolls the calendar to bring today into view: an index above 23 gives 1, 12 to
                // 23 gives 0.55, and lower indexes give 0. For example, index 15 gives 0.55.
                float tempTarget = 0;
                if (CurrentIndex > 23)
                {
                    tempTarget = 1;
                }
                else if (CurrentIndex >11 )
                {
                    tempTarget = 0.55f;
                }
                else
                {
                    tempTarget = 0;
                }
                GUIManager.PadGiftBad.SetLoginScrollPos(tempTarget);
            }
            else
            {
                if (data["patch"]._bool)
                {
                    Mark.SetActive(false);
                    CurrentStatus = 0;
                }
                else//是将来的
                {
                    Mark.SetActive(false);
                    labbg.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Shows or hides the shared effect and reparents it to this cell at its local origin, even
    /// when hiding it.
    /// </summary>
    void SetCheckingEffect(bool isShow)
    {
        GUIManager.PadGiftBad.CheckingEffect.gameObject.SetActive(isShow);
        GUIManager.PadGiftBad.CheckingEffect.parent = transform;
        GUIManager.PadGiftBad.CheckingEffect.localPosition = Vector3.zero;
    }

    public void InitGiftChild(bool isSigned)
    {
        if (isSigned)
        {
            Mark.SetActive(true);
            CurrentStatus = -1;
            SetCheckingEffect(false);
            VipObj.SetActive(false);
        }
    }

    public void RefreshNextGiftChild()
    {
    }

    /// <summary>
    /// Returns false only when today is unsigned, the day's rate is above 1 and the player is not
    /// VIP; a dialog then offers to sign anyway or open the shop. Every other case returns true,
    /// and the sign request is sent only when CurrentStatus is 1.
    /// </summary>
    public bool ClickSignIn()
    {
        if (CurrentStatus == 1)
        {
            if(vipRate > 1)
            {
                if (!PlayerManager.characterInfo.isVip)
                {
                    UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark("lan_panel", "giftbag6"), () => {
                        GameDataManager.awardData.SendRegist();
                    }, () => {
                        UrlTrigger.Linkfun("openui_shop_3");
                    }, true, SystemManager.database.GetLanguagePark("lan_panel", "giftbag21"), SystemManager.database.GetLanguagePark("lan_panel", "giftbag22"));
                    return false;
                }
            }
            GameDataManager.awardData.SendRegist();
        }
        return true;
    }

    /// <summary>
    /// Patches past days using the stored index and rate, signs today through _signIn, and
    /// otherwise shows the reward item's tooltip. The click sound plays in every case.
    /// </summary>
    public void ClickMessage()
    {
        if (CurrentStatus == 0)//补签
        {
            GUIManager.PadGiftBad.onClkPatch(CurrentIndex, vipRate);
        }
        else if (CurrentStatus == 1)
        {
            _signIn.Sign();
        }
        else if (LoginItem != null)
        {
            UIToolTipManager.Instance.ShowPad(true, LoginItem.bagItem, false);
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
}
