/*
 * Shows one purchasable ring and opens the buy dialog for it. SetRing fills the icon, price,
 * currency sprite and name from the item config and stores the item id and market type. OnClickBuy
 * reads those stored values, so SetRing must run first. Both methods defer to an xLua hotfix
 * delegate when one is set.
 */
using UnityEngine;

public class MarryRingitem : MonoBehaviour
{
    public GuiBagItem Ringitem;
    public UILabel pirce;
    public UISprite tpye;
    public UILabel itemName;
    /// <summary>
    /// Stored by SetRing for OnClickBuy; both stay 0 until a config sets them.
    /// </summary>
    private int itemid = 0;
    private int mktp = 0;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_SetRing;
    private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_OnClickBuy;

    public MarryRingitem() : base()
   {
        if (_c__Hotfix0_ctor != null)
        {
            _c__Hotfix0_ctor( this);
            return;
        }
   }
    public void SetRing(cfg_general_needitm info)
    {
        if (MarryRingitem.__Hotfix0_SetRing != null)
        {
            MarryRingitem.__Hotfix0_SetRing.Invoke(this, info);
        }
        else
        {
            // A non-positive id leaves itemid and the icon unchanged, but the config lookup below
            // still runs with it.
            if (info.id > 0)
            {
                this.itemid = info.id;
                this.Ringitem.SetValue(info.id);
            }
            cfg_var_base item_conf = CfgDatabase.svrItemConfig.get_item_conf((uint)info.id);
            if (item_conf == null)
                return;
            // "yb" wins over "bndyb", giving market type 1 or 7. If neither key exists, the price,
            // sprite and mktp keep their earlier values.
            if (item_conf.ContainsKey("yb"))
            {
                this.pirce.text = item_conf.GetInt("yb").ToString();
                this.tpye.spriteName = SystemManager.database.GetLanguagePark("festival", "text8");
                this.mktp = 1;
            }
            else if (item_conf.ContainsKey("bndyb"))
            {
                this.pirce.text = item_conf.GetInt("bndyb").ToString();
                this.tpye.spriteName = SystemManager.database.GetLanguagePark("marrypanel", "getmarry_0");
                this.mktp = 7;
            }
            this.itemName.text = SystemManager.database.GetLanguagePark("marrypanel", "getmarry_1");
        }
    }

    public void OnClickBuy()
    {
        //购买
        if (MarryRingitem.__Hotfix0_OnClickBuy != null)
        {
          MarryRingitem.__Hotfix0_OnClickBuy.Invoke(this);
        }
        else
        {
            // Builds a one-piece shop purchase for the stored item and market type, with no NPC
            // and no gift target.
            TempShop shop = new TempShop()
            {
                buyType = "shop", tpid = (uint)this.itemid, npcid = 0, mktp = (uint)this.mktp, gift_cid = -1,
                cnt = 1, buydata = null
            };
            UIToolTipManager.Instance.ShowShopSecondPad( true, shop);
        }
    }
}
