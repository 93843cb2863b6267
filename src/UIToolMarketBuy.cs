/*
 * Shows a confirmation panel for buying one listing from the player market and sends the purchase
 * request to the server. Show stores the auc_itm and renders its item, count and price. OnClickBuy
 * later uses that stored listing to check the character's yb and to send c2s_buy_auc_itm.
 */
using UnityEngine;
using NetSocket;
using NetSocket.Request;

public class UIToolMarketBuy : MonoBehaviour
{

    public GuiBagItem gbi;
    public UILabel labName;
    public UILabel labCnt;
    public UILabel labPrice;
    private auc_itm aucItm;

    /// <summary>
    /// [0]当前售价[1]购买数量
    /// </summary>
    public UILabel[] alllabs;
    void Awake()
    {
        // Localized keys are marketbuylab0, marketbuylab1 and so on, one per entry in alllabs.
        for (int i = 0; i < alllabs.Length; i++)
        {
            alllabs[i].text = SystemManager.database.GetLanguagePark("marketbuy", "marketbuylab" + i);
        }
    }

    /// <summary>
    /// 显示玩家商城购买界面
    /// </summary>
    /// <param name="auc">购买相关数据</param>
    /// <param name="isShow"></param>
    public void Show(auc_itm auc, bool isShow)
    {
        if (isShow)
        {
            // The listing is kept so OnClickBuy can use it, which means Show with isShow true must
            // run before OnClickBuy.
            aucItm = auc;
            BagItem itemInfo = BagItem.Create(BagItemType.Generic);
            itemInfo.Init(auc.itm);
            itemInfo.posType = PositionType.None;
            labName.text = UIUtility.GetItemColorbyQual(itemInfo.info.qual) + itemInfo.itemName;
            labCnt.text = auc.itm.cnt.ToString();
            labPrice.text = auc.yb.ToString();
            gbi.SetValue(itemInfo);

            // Opening the panel also asks the player shop panel to send its auction-list message
            // with false.
            GUIManager.PlayerShopPanel.SendGetPlyAucListMsg(false);
        }
        gameObject.SetActive(isShow);
    }

    public void OnClickClose()
    {
        gameObject.SetActive(false);
        UIToolTipManager.Instance.SetToolTipsHide();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1","jm_ty_1",false,true);
    }

    public void OnClickBuy()
    {
        // Buying requires at least the listing's yb price. With 90 yb against a price of 100, the
        // shortage message shows and the panel closes without sending a request.
        if (PlayerManager.characterInfo.yb < aucItm.yb)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("growthfund", "yb"), PopTipMsgType.SYSMSG_TYPE_RB1);
            OnClickClose();
        }
        else
        {
            buy_auc_itm(aucItm.cid, aucItm.itm.id, 0);
            gameObject.SetActive(false);
            UIToolTipManager.Instance.SetToolTipsHide();
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1","jm_ty_1",false,true);

    }

    /// <summary>
    /// Sends the seller's cid, the item id and an auction type that defaults to 0.
    /// </summary>
    public void buy_auc_itm(uint cid, uint itmid, uint auctp = 0)
    {
        var msg = new c2s_buy_auc_itm();
        msg.cid = cid;
        msg.itmid = itmid;
        msg.auctp = auctp;
        NetworkManager.ClientHandle.Send(msg);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1","jm_ty_1",false,true);
    }
}
