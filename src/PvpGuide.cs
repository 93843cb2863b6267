/*
 * Shows the level's remaining time and a three-second start countdown for a PvP level, hiding the
 * movement joysticks during the countdown. The countdown begins on the first Update after the
 * loading screen goes inactive, and OnDisable resets it, so each enable starts a new countdown.
 */
using UnityEngine;
public class PvpGuide : MonoBehaviour {
	public UILabel timeText;
/// <summary>
/// 时间戳3,2,1
/// </summary>
	public UILabel time321;
	public bool isNeedStart = true;
	long now_tm;

	void OnEnable()
	{
		time32 = "[timer3]";
	}
	void OnDisable()
	{
		// Clearing endTm makes the next activation start a new countdown. Movement is turned back
		// on in case the panel closes mid-countdown.
		endTm = 0;
		InPvpReadyTime = false;
		ChangePlayMoveState(true);
	}
	#region 本地化
	public void OnClickExit(){
			GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1","jm_ty_1",false,true);		
			UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark("newpanel","quitCurLvl"),()=>{GameDataManager.levelData.OutLevel();},null,true);		
	}
	#endregion
	void Update()
	{
		if(gameObject.activeInHierarchy){
			onPointProcess();
		}

	}
	#region 增加是=否开始时的摇杆隐藏状态判定,过加载移动
	/// <summary>
	/// Static, so it is shared by all instances and can be read elsewhere while the countdown runs.
	/// </summary>
	public static bool InPvpReadyTime = false;
	public void ChangePlayMoveState(bool isActivate)
	{
		if(GUIManager.MainGUIPanel != null)
			GUIManager.MainGUIPanel.SetFsvJoyState(isActivate,true);

		if(WorldManager.Instance !=null){
			WorldManager.Instance.ShowJoyStick(isActivate,true);
		}
	}
	#endregion
	#region 检测场边的读条
	string time32="";
	long endTm = 0;
	long nowTm=0;
	long oldTm = 0;
	public void  onPointProcess(){
		
		now_tm = NetSocket.Connection.cur_server_tm / 1000;
		if(GUIManager.CopyGuidePanel._endTm > now_tm)
		{           
			string _nowTimeText = UIUtility.get_time((uint)GUIManager.CopyGuidePanel._endTm - (uint)now_tm,true,true);	
			timeText.text = _nowTimeText;
		}
		
		#region pvp开始预计时
	if(!SystemManager.Loading.gameObject.activeSelf)
	{
		if(endTm==0)
		{
			// Example: if loading ends at second 100, endTm is 103. Seconds 100 to 102 show
			// [timer3], [timer2] and [timer1], second 103 shows the start text and re-enables
			// movement, and later seconds clear the label.
			endTm =  NetSocket.Connection.cur_server_tm / 1000+3;
			InPvpReadyTime = true;
			if(isNeedStart){
				ChangePlayMoveState(false);
			}
		}
		if(endTm > now_tm )
		{
			if(endTm - now_tm ==3)
			{
				time32 = "[timer3]";
			}
			else if(endTm - now_tm ==2)
			{
				time32 = "[timer2]";

			}
			else if(endTm - now_tm ==1)
			{
				time32 = "[timer1]";
			}
			
			nowTm = endTm - now_tm;
		}
		else if(endTm == now_tm)
			{
				time32 = "[kai][shi]";
				InPvpReadyTime = false;
				if(isNeedStart)
					ChangePlayMoveState(true);
			}
		else
		{
			// Covers frames that skip the exact end second, so movement is still re-enabled once.
			if(InPvpReadyTime)
			{
				InPvpReadyTime = false;
				if(isNeedStart)
					ChangePlayMoveState(true);
			}
			time32 = string.Empty;
			setTimeText(time32);
		}
		if(oldTm !=nowTm)
			{
				oldTm = nowTm;
				
			}
		if(time32 != string.Empty)
			setTimeText(time32);
		}
		#endregion
	}
	void setTimeText(string text)
	{
		// When isNeedStart is false the countdown label stays blank, and movement is never locked.
		if(isNeedStart)
			time321.text = text;
		else
			time321.text = string.Empty;
	}
	#endregion
}	
