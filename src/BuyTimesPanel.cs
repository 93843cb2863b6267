/*
 * Shows a dialog for buying a count of times, paid with either bndyb or yb according to the isbnd
 * flag given to SetData. SetData reads the unit prices and caps, then _setPanel fills the labels
 * and resets both counts to 1. Each button or input handler changes curBYNum or curYBNum and then
 * goes through _setBYPrice or _setYBPrice, which clamp the count to 1..max and recompute allPrice.
 * OnClickBuy checks the balance and sends the count through getRichman, and OnClickClose resets
 * the counts and hides the panel.
 */
using UnityEngine;
using Cross;

public class BuyTimesPanel : MonoBehaviour
{

	public UILabel NumBY;//百由的次数
	public UILabel NumYB;
	public UILabel[] buyLab;//录入框提示

	public UIInput BYNumber;
	public UIInput YBNumber;

	public UILabel uilab0;
	public UILabel uilab2;
	public UILabel uilab3;

	private int BYeachPrice;
	private int YBeachPrice;
	/// <summary>
	/// Shared total, overwritten by whichever of _setBYPrice or _setYBPrice ran last.
	/// </summary>
	private int allPrice;
	private int BYmax;
	private int YBmax;

	private int curBYNum;
	private int curYBNum;
	private bool isbnd;
	public BuyTimesPanel()
	{
	}
	
	public void SetData(Variant data)
	{
		// Only the branch matching isbnd is read, so the other side's price and cap keep their
		// earlier values.
		if(data.ContainsKey("isbnd")){
				isbnd=data["isbnd"]._bool;
				if(isbnd){
					if(data.ContainsKey("need")){
						BYeachPrice=data["need"]._int;
					}
					if(data.ContainsKey("BYmax")){
						BYmax=data["BYmax"]._int;
					}
				}else{
					if(data.ContainsKey("YBneed")){
						YBeachPrice=data["YBneed"]._int;
					}

					if(data.ContainsKey("YBmax")){
						YBmax=data["YBmax"]._int;
					}else{
						// Without YBmax, the cap is how many units the yb balance covers, at least
						// 1; e.g. yb 250 at price 100 gives 2, and yb 50 gives 1.
						YBmax=(int)PlayerManager.characterInfo.yb/YBeachPrice<=0?1:(int)PlayerManager.characterInfo.yb/YBeachPrice;
					}
				}

		}
		_setPanel();
		this.gameObject.SetActive(true);
	}
	private void _setPanel(){
		uilab0.text = SystemManager.database.GetLanguagePark ("playcraps", "buytimeslab0");

		uilab2.text = uilab3.text = SystemManager.database.GetLanguagePark ("playcraps", "buytimeslab3");

		for (int i = 0; i < buyLab.Length; i++) {
			buyLab [i].text = SystemManager.database.GetLanguagePark ("mengchong", "tipslabe_" + i);
		}
		curBYNum=1;
		curYBNum=1;
		_setBYPrice();
		_setYBPrice();
	}
	private void _setBYPrice(){
		// Clamps to 1..BYmax; e.g. a typed 0 becomes 1, and 99 with BYmax 10 becomes 10.
		if(curBYNum<=0){
			curBYNum=1;
		}else if(curBYNum>BYmax){
			curBYNum=BYmax;
		}
 
		allPrice=curBYNum*BYeachPrice;
		NumBY.text = curBYNum.ToString ();
	}
	private void _setYBPrice(){
		if(curYBNum<=0){
			curYBNum=1;
		}else if(curYBNum>YBmax){
			curYBNum=YBmax;
		}
 
		allPrice=curYBNum*YBeachPrice;
		NumYB.text = curYBNum.ToString ();
	}
	public void OnClickBuy()//确认购买
	{
		string message=string.Empty;
		// The clicked button's name picks the payment path.
		if(UIButton.current.name == "buy_by")
		{
			int tempMoney=(int)PlayerManager.characterInfo.bndyb;
			if(tempMoney < curBYNum*BYeachPrice)
			{
				message=SystemManager.database.GetLanguagePark("ui_text","nobndYB");
			}
			
			if(message != null && message != string.Empty)
			{
				UIToolTipManager.Instance.ShowPopTipMessage(message, PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
				return;
			}
			// Passes true for the bndyb path and false for the yb path below.
			GameDataManager.playerFunData.getRichman(2,(uint)curBYNum,true);
		}
		else if(UIButton.current.name == "buy_yb")
		{
			int tempMoney=(int)PlayerManager.characterInfo.yb;
			// Compared to allPrice, the total last computed by either price method.
			if(tempMoney < allPrice)//钱不够
			{
				message=SystemManager.database.GetLanguagePark( "firstcharge" , "notenoughmoney");
				// When yb is short, a dialog offers to open the shop on its SystemHot tab.
				UIToolTipManager.Instance.ShowDialogTip ( message , ()=>{
					GUIManager.PadShop.SetCurrentToggle(ShopType.SystemHot);
					GUIManager.PadShop.ShowPad(true);//跳转到应产商城界面（系统-特价）
				},null,true,string.Empty,string.Empty);
				return;
			}
			GameDataManager.playerFunData.getRichman(2,(uint)curYBNum,false);
		}
	}
	public void BYSubmit(){//提交百由砖的提交
		try{
			// Non-numeric input throws, and the count is left unchanged.
			curBYNum=System.Convert.ToInt32(BYNumber.value);
		}catch{
			return;
		}
		_setBYPrice();
	}
	public void YBSubmit(){
		try{
			curYBNum=System.Convert.ToInt32(YBNumber.value);
		}catch{
			return;
		}
		_setYBPrice();
	}

	public void OnClickAddBY()
	{
		if(curBYNum<BYmax)
		{
			curBYNum++;	
		}
	
		_setBYPrice();
	}

	public void OnClickAddYB()
	{
		// The display is refreshed only when the count actually goes up.
		if(curYBNum<YBmax){
			curYBNum++;
			_setYBPrice();
		}
	}
	public void OnClickBYMinus(){
		// A count taken down to 0 is raised back to 1 by _setBYPrice.
		if(curBYNum>0){
			curBYNum--;
		}
		_setBYPrice();
	}
	public void OnClickYBMinus(){
		if(curYBNum>0){
			curYBNum--;
		}
		_setYBPrice();
	}

	public void OnClickClose()//确认界面的关闭按钮
	{
		// Reset so the next opening starts from one.
		curBYNum=1;
		curYBNum=1;
		_setBYPrice();
		_setYBPrice();
		this.gameObject.SetActive(false);
		//try to reopen the new play
		GUIManager.PadPlayCraps.RoleTrs.gameObject.SetActive(true);
	}
}
