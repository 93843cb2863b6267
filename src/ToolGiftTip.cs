/*
 * Shows a shop gift's icon, description, price and name, with five static labels filled in Awake.
 * Show fills the fields only when it is showing the tip; when hiding, ts is not read. Buying runs
 * the bag's buy callback, if one is set, and then goes through HeadGo, which hides the tooltips
 * and plays a sound.
 */
using UnityEngine;

public class ToolGiftTip : MonoBehaviour {

	public UISprite uiIcon;
	public UILabel des;
	public UILabel goldNum;
	public UILabel itemName;
    public UILabel[] Initlabel;
	// Use this for initialization
	
	void Awake () {

        InitLabel();

    }
    private void InitLabel()
    {
        Initlabel[0].text = SystemManager.database.GetLanguagePark("marketbuy", "marketbuylab0");
        Initlabel[1].text = SystemManager.database.GetLanguagePark("marketbuy", "marketbuylab1");
        // Label slot 2 reads marketbuylab3 and slot 4 reads marketbuylab4; no marketbuylab2 key is
        // used.
        Initlabel[2].text = SystemManager.database.GetLanguagePark("marketbuy", "marketbuylab3");
        Initlabel[3].text = SystemManager.database.GetLanguagePark("marketbuy", "goldnum");
        Initlabel[4].text = SystemManager.database.GetLanguagePark("marketbuy", "marketbuylab4");
    }
    public void Show(bool isShow,TempShop ts)
    {
		if(isShow)
        {
        uiIcon.spriteName = "item_107";
        // The description key is "desc_" followed by the shop entry's tpid.
        des.text = SystemManager.database.GetLanguagePark("itemname","desc_"+ts.tpid);
        goldNum.text = ts.priceStr;
        itemName.text = ts.itemname;
        }
		this.gameObject.SetActive (isShow);
	
	}

	public void OnClickBuyItem()
	{
		if (PlayerManager.bagPacks._buy_callback != null) {
			PlayerManager.bagPacks._buy_callback ();
		}
		HeadGo ();
	}

	public void HeadGo()
	{
		UIToolTipManager.Instance.SetToolTipsHide ();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

}
