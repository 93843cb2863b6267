/*
 * Shows one recharge option and starts its purchase when clicked. SetData stores the entry's price
 * and ReturnYB, writes the amount as one [pN] token per digit, and fills the price and caption
 * labels. It then switches between the amount view and a gift-package view. SetGiftYb and SetLimit
 * turn on the bonus label and the daily-limit label when they have data. OnClickThis refuses the
 * purchase if the shop pad lists this entry's item1 with a count of zero. Otherwise it passes the
 * entry to the shop pad's SetItems and then Recharging.
 */
using UnityEngine;

/// <summary>
/// 元宝预设基本脚本
/// </summary>
public class Ybprefab : MonoBehaviour
{
    public UISprite YbName;
    public UILabel Yb;
    public GameObject YbSprite;
    public GameObject Sclect;

    public UILabel Pirce;

    public Rechargeinfo _Rechargeinfo;
    private float _price;

    public UILabel chizhi;
    public GameObject chongZhiui;
    public UILabel GiftYbLabel;
    public UILabel GiveLabel;

    public int returnYB;

    //代表限购东西
    public GuiBagItem giftPackageItem;

    public UILabel giftPackageName;

    [SerializeField]
    private UILabel limit;

    private void Awake()
    {

    }


    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="data"></param>
    public void SetData(Rechargeinfo data)
    {
        _Rechargeinfo = data;
        _price = data.Price;
        returnYB = data.ReturnYB;

        string number = data.ReturnYB.ToString();
        string digitNum = string.Empty;
        // Each character of the amount becomes a token; for example, ReturnYB 120 gives
        // "[p1][p2][p0]".
        for (int i = 0; i < number.Length; i++)
        {
            digitNum += string.Format("[p{0}]", number[i]);
        }

        Yb.text = digitNum;
        chizhi.text = SystemManager.database.GetLanguagePark("chongzhi", "2");
        if (YbName != null)
            YbName.spriteName = data.pic;
        Yb.MakePixelPerfect();
        Pirce.text = SystemManager.database.GetLanguagePark("gold", "1") + data.Price;
        if (YbName != null)
            YbName.MakePixelPerfect();

        SetGiftPackage();
    }

    private void SetGiftPackage()
    {
        // A ReturnYB of zero makes this entry a gift package: the slot shows item1, and the name
        // label takes that item's name.
        if (returnYB == 0)
        {
            Yb.gameObject.SetActive(false);
            YbSprite.SetActive(false);
            giftPackageItem.SetActive(true);
            giftPackageName.gameObject.SetActive(true);
            giftPackageName.gameObject.SetActive(true);
            giftPackageItem.SetValue(_Rechargeinfo.item1);
            giftPackageName.text = giftPackageItem.bagItem.itemName;
        }
        else
        {
            Yb.gameObject.SetActive(true);
            YbSprite.SetActive(true);
            giftPackageItem.SetActive(false);
            giftPackageName.gameObject.SetActive(false);
            giftPackageName.gameObject.SetActive(false);
        }
    }

    public void SetGiftYb(int giftYbNum)
    {
        // The parent object hides when giftYbNum is zero or less. The text only changes when it is
        // positive, so any older text stays on the hidden label.
        GiftYbLabel.transform.parent.gameObject.SetActive(giftYbNum > 0);
        if (giftYbNum > 0)
        {
            GiveLabel.text = SystemManager.database.GetLanguagePark("uishop", "uishopGift");
            GiftYbLabel.text = giftYbNum.ToString();
        }
    }


    public void SetLimit(yb_change_item data)
    {
        // A null record hides the limit label. Otherwise the remaining daily count cnt is written
        // into the localized "dayCanBuy" template.
        if (data == null)
        {
            limit.gameObject.SetActive(false);
            return;
        }

        string info = SystemManager.database.GetLanguagePark("shop", "dayCanBuy");
        limit.text = DebugTrace.Printf(info, new string[] { data.cnt.ToString() });
        limit.gameObject.SetActive(true);
    }

    public void SetLimit(cfg_general_yb_change_item data)
    {
        if (data == null)
        {
            limit.gameObject.SetActive(false);
            return;
        }

        string info = SystemManager.database.GetLanguagePark("shop", "dayCanBuy");
        // This overload works the same way but takes its count from dcbuy_smcard.
        limit.text = DebugTrace.Printf(info, new string[] { data.dcbuy_smcard.ToString() });
        limit.gameObject.SetActive(true);
    }

    public void OnClickThis()
    {
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);

        if (GUIManager.PadShop.yb_change_items != null)
        {
            for (int i = 0; i < GUIManager.PadShop.yb_change_items.Count; ++i)
            {
                // A purchase is blocked only when an entry with the same tpid has cnt zero. A null
                // list, or an item missing from it, does not block.
                if (GUIManager.PadShop.yb_change_items[i].tpid == _Rechargeinfo.item1
                    && GUIManager.PadShop.yb_change_items[i].cnt == 0)
                {
                    string content = SystemManager.database.GetLanguagePark("uishop", "uishop_cant_buy_anymore");
                    UIToolTipManager.Instance.ShowPopTipMessage(content, PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
                    return;
                }
            }
        }

        // SetItems must run before Recharging, because Recharging sends only the entry that
        // SetItems stored.
        GUIManager.PadShop.SetItems(_Rechargeinfo);
        GUIManager.PadShop.Recharging();
    }
}
