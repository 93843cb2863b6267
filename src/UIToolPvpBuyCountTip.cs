/*
 * A dialog for buying extra arena challenge attempts with yb. SetMsg must run before Show(true):
 * it stores the price per attempt and how many attempts are left to buy, which SetPanel uses to
 * fill the name, description, count and price. The buttons and OnInputChange keep count between 1
 * and _buyitemMax, and each change redraws the price. OnClickBuy closes the dialog, then either
 * offers the shop or sends the request. refreshMaxChallengeTimes handles the server reply.
 */
using Mogo.Util;
using System;
using UnityEngine;

public class UIToolPvpBuyCountTip : MonoBehaviour 
{
    public UILabel ItemName;
	public UILabel itemdesc;
	public UILabel Price;
	public UIInput num;
    public UILabel moneytypetxt;
    public UISprite moneytype;
	
	private uint oneYb;
	private uint count;
	private uint _buyitemMax = 1;
    private int _buyCount;
    private uint AddCountClickedTimer = 0;
	
	private bool AddCountClicked = false;

	void Start() 
	{

	}

    void Awake()
    {
    }

	public void Show(bool isShow)
	{
        if (isShow)
        {
            SetPanel();
        }
        else
        {
            Clear();
            this.gameObject.SetActive(isShow);
        }
	}

    public void SetMsg(uint yb, uint maxCount, int buyCount)
    {
        _buyCount = buyCount;
        oneYb = yb;
        // Purchases left equal maxCount minus buyCount; for example, 10 and 3 leave 7.
        _buyitemMax = maxCount - (uint)_buyCount;
        
    }

	private void SetPanel()
	{
		// Every opening resets the count to 1.
		count = 1;
		SetName();
		SetDesc();
		SetCount();
		SetPrice();
		this.gameObject.SetActive(true);
	}

	protected uint getItemPrice()
	{
        uint price = 0;
		return price;
	}

	public void OnInputChange()
	{
		// Typed input is clamped to 1.._buyitemMax before it is stored: "0" becomes "1", and "50"
		// with a max of 7 becomes "7".
		if(UIInput.current.value.ToInt() <= 0)
		{
			UIInput.current.value = "1";
		}
		if(UIInput.current.value.ToInt() > _buyitemMax)
		{
			UIInput.current.value = _buyitemMax.ToString();
		}
		count = UIInput.current.value.ToUint();
		SetPrice();
	}
	
	private void SetName()
	{
        ItemName.text = SystemManager.database.GetLanguagePark("newpanel", "tool29");
	}
	
	private void SetDesc()
	{
        string desc = DebugTrace.Printf(SystemManager.database.GetLanguagePark("newpanel", "tool30"), new string[] { oneYb.ToString(), _buyitemMax.ToString() });
		itemdesc.text = desc;
	}
	
	private void SetPrice()
	{
        string Price1 = string.Empty;
        // The price is red when count * oneYb exceeds the player's yb and white otherwise.
        // [rrggbb]…[-] is NGUI colour markup.
        if (PlayerManager.characterInfo.yb < (count * oneYb))
        {
            Price1 = "[ff0000]" + (count * oneYb) + "[-]";
        }else{
            Price1 = "[ffffff]" + (count * oneYb) + "[-]";
        }
        moneytype.spriteName = "元宝";
        moneytypetxt.text = SystemManager.database.GetLanguagePark("equip", "t_yb");
        Price.text = Price1;
	}
	
	private void SetCount()
	{
		num.value = count.ToString();
	}

	public void OnClickAdd()
	{
		// Plus stops at _buyitemMax, but the click sound plays even when capped; minus sounds only
		// when the count changes.
		if(count < _buyitemMax)
		{
			count += 1;
			SetCount();
			SetPrice();
		}
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
	
	public void OnClickAddMax()
	{
		count = _buyitemMax;
		SetCount();
		SetPrice();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
	
	public void OnClickMinus()
	{
		if(count > 1)
		{
			count -= 1;
			SetCount();
			SetPrice();
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
		}
	}
	
	/// <summary>
	/// buyItems closes the dialog first. The yb check then either shows a dialog that opens shop
	/// toggle 2, or calls _onAddCount.
	/// </summary>
	public void OnClickBuy()
	{
		buyItems();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        if (PlayerManager.characterInfo.yb < count * oneYb)
		{
            string str = SystemManager.database.GetLanguagePark("firstcharge", "notenoughmoney");
            UIToolTipManager.Instance.ShowDialogTip(str, ()=>
            {
                GUIManager.PadShop.SetCurrentToggle(2);
                GUIManager.PadShop.ShowPad(true);
            }, null);
			return;
        }
        _onAddCount();
	}

    /// <summary>
    /// Cancels any pending timer. The success tip with count and total price shows only while
    /// AddCountClicked is still set, that is, before the timer from _onAddCount fired. Challenge
    /// counts are refreshed in every case.
    /// </summary>
    public void refreshMaxChallengeTimes(NetSocket.Request.s2c_olarena_ladder data)
    {
        if (AddCountClickedTimer != 0)
        {
            FrameTimerHeap.DelTimer(AddCountClickedTimer);
            AddCountClickedTimer = 0;
        }

        if (AddCountClicked)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(DebugTrace.Printf(SystemManager.database.GetLanguagePark("newpanel", "tool32"), new string[] { count.ToString(), (count * oneYb).ToString() }), PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
        }

        AddCountClicked = false;

        GUIManager.ActivityHallPanel.SetChallengeTimes(data.cawdcnt, data.buycnt);
    }

    /// <summary>
    /// Marks a purchase as pending and starts a FrameTimerHeap timer (1000) that clears the mark,
    /// so a reply after it fires shows no tip.
    /// </summary>
    void _onAddCount()
    {
        AddCountClicked = true;
        AddCountClickedTimer = FrameTimerHeap.AddTimer(1000, 0, () =>
        {
            AddCountClicked = false;
            AddCountClickedTimer = 0;
        });

        GameDataManager.activityData.SendChargeTimes(count);
    }
    
	public void Submit()
	{
		try
		{
			// Non-numeric input leaves count and the display unchanged.
			count = Convert.ToUInt32(num.value);
		}
		catch
		{
			return;
		}
		SetCount();
		SetPrice();
	}

	public void closeBuyitem()
	{
        UIToolTipManager.Instance.SetToolTipsHide();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
	}

	private void Clear()
	{
	}

    protected void buyItems()
    {
        closeBuyitem();
    }

    /// <summary>
    /// Market types 7, 8, 9 and 3 compare yb against other balances and return without any dialog.
    /// Any other type checks yb and, when it is short, shows the recharge dialog and returns false.
    /// </summary>
    public bool checkYbEnough(int yb, int mktp = 0)
    {
        if (mktp == 7)
        {
            int bandYb = (int)PlayerManager.characterInfo.bndyb;
            return bandYb >= yb;
        }
        else if(mktp == 8)
        {
            int bandYb = PlayerManager.characterInfo.shoppt;
            return bandYb >= yb;
        }
        else if (mktp == 9)
        {
            int bandYb = PlayerManager.characterInfo.lotexpt;
            return bandYb >= yb;
        }
        else if (mktp == 3)
        {
            int hexp = PlayerManager.characterInfo.hexp;
            return hexp >= yb;
        }

        if (PlayerManager.characterInfo.yb < yb)
        {
            string str = SystemManager.database.GetLanguagePark("firstcharge", "notenoughmoney");
            UIToolTipManager.Instance.ShowDialogTip(str, () =>
            {
                GUIManager.PadShop.SetCurrentToggle(2);
                GUIManager.PadShop.ShowPad(true);
            }, null);
            return false;
        }
        return true;
    }
}
