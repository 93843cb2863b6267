/*
 * Shows one item-source entry. InitTrusteeship displays the item with a quality colour prefix and
 * the map name with a localized level tag. It also stores the map id and coordinates, which
 * GotoBtn and GoNowBtn pass to the treasure panel's _gotoMap and _transMap.
 */
using System;
using UnityEngine;

public class WorldTrusteeshipCtr : MonoBehaviour {

    public GuiBagItem item;

    public UILabel itemName;

    public UILabel itemPos;

    private int mapId;
    private uint currentX;
    private uint currentY;
    public UILabel btnName;

    public void InitTrusteeship(int index,int itemId,int mapid,string mapName, uint x, uint y, int level)
    {
        btnName.text = SystemManager.database.GetLanguagePark("gettreasurepanel", "gettreasurelab17");
        this.gameObject.SetActive(true);
		currentX = x;
		currentY = y;
		item.SetValue(itemId);

        cfg_var_base itembase = CfgDatabase.svrItemConfig.get_item_conf((uint)itemId);
        string qual = string.Empty;
        // Without an item config or a qual key, the name is shown with no colour prefix.
        if (itembase != null && itembase.ContainsKey("qual"))
        {
            qual = UIUtility.GetItemColorbyQual(itembase.GetInt("qual"), false);
        }
        string itemname =  SystemManager.database.GetLanguagePark("itemname",itemId+String.Empty);
        itemName.text = qual + itemname;

		// The map name is followed by the localized level text in full-width brackets, e.g. a
		// level of 40 is formatted into the fatallvl text.
		itemPos.text = mapName+"【" + DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "fatallvl"), new string[] { level.ToString() }) + "】";
		this.mapId = mapid;
    }

    

    public void GotoBtn()
    {
        GUIManager.GetTreasure._gotoMap((uint)this.mapId, this.currentX,this.currentY);

        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    public void GoNowBtn()
    {
        GUIManager.GetTreasure._transMap((uint)this.mapId, this.currentX, this.currentY);

        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
}
