/*
 * Shows popup notices for the fcm warning level and adult status, and checks the name and id
 * lengths before sending a registration request. confirmReg passes the checked values and the
 * character's cid to APP.Instance.RegFcm with on_url_req_handler as the callback, and that
 * callback reports a failed result.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using SimpleJSON;

public class pad_fcm:PadBase
{
	private bool _isWaringPrompt;

	/// <summary>
	/// Levels 1 to 3 show the over-hours text with the level filled in, level 4 the tired notice
	/// and level 5 the low-efficiency notice; any other value shows nothing.
	/// </summary>
	public void onFcmWaring(int warning)
	{
		string warningTitle = SystemManager.database.GetLanguagePark("main", "t_warning");
		string overHoursFormat = SystemManager.database.GetLanguagePark("main", "t_overHours");
		string tiredNotice = SystemManager.database.GetLanguagePark("main", "t_tiredTime");
		string lowEfficiencyNotice = SystemManager.database.GetLanguagePark("main", "t_lowEfficiencyTime");
		if (!this._isWaringPrompt)
		{
			this._isWaringPrompt = true;
		}
		if (warning >= 1 && warning <= 3)
		{
			// For level 2, the format text and the string "2" are passed to DebugTrace.Printf.
			string overHoursNotice = DebugTrace.Printf(overHoursFormat, new string[]
			{
				warning.ToString()
			});
			UIToolTipManager.Instance.ShowPopTipMessage(overHoursNotice, PopTipMsgType.SYSMSG_TYPE_MSGBOX, 0, false);
		}
		else
		{
			if (warning == 4)
			{
				UIToolTipManager.Instance.ShowPopTipMessage(tiredNotice, PopTipMsgType.SYSMSG_TYPE_MSGBOX, 0, false);
			}
			else
			{
				if (warning == 5)
				{
					UIToolTipManager.Instance.ShowPopTipMessage(lowEfficiencyNotice, PopTipMsgType.SYSMSG_TYPE_MSGBOX, 0, false);
				}
			}
		}
	}

	public void onFcmAdult(int adult)
	{
		// Only 1 and 2 show the success notice; 0 and every other value show nothing.
		switch (adult)
		{
		case 0:
			break;
		case 1:
		case 2:
		{
			string successNotice = SystemManager.database.GetLanguagePark("fcm", "validate_success");
			UIToolTipManager.Instance.ShowPopTipMessage(successNotice, PopTipMsgType.SYSMSG_TYPE_RB1, 0, false);
			break;
		}
		}
	}

	private void confirmReg(string name, string pid)
	{
		// An empty name returns without any notice.
		if (name.IsNullOrEmpty())
		{
			return;
		}
		if (name.Length > Const.CARDNAME_LENGTH_5)
		{
			string failNotice = SystemManager.database.GetLanguagePark("fcm", "validate_name_fail");
			UIToolTipManager.Instance.ShowPopTipMessage(failNotice, PopTipMsgType.SYSMSG_TYPE_RB1, 0, false);
			return;
		}
		// The id must be exactly one of two lengths.
		if (pid.Length != Const.CARDID_LENGTH_15 && pid.Length != Const.CARDID_LENGTH_18)
		{
			string failNotice = SystemManager.database.GetLanguagePark("fcm", "validate_cardid_fail");
			UIToolTipManager.Instance.ShowPopTipMessage(failNotice, PopTipMsgType.SYSMSG_TYPE_RB1, 0, false);
			return;
		}
		uint cid = PlayerManager.characterInfo.cid;
		APP.Instance.RegFcm(pid, name, cid, new Action<JSONNode>(this.on_url_req_handler));
	}

	private void on_url_req_handler(JSONNode data)
	{
		// Only r equal to 1 counts as success, and success shows nothing here.
		if (data["r"].AsInt != 1)
		{
			string failNotice = SystemManager.database.GetLanguagePark("fcm", "validate_fail");
			UIToolTipManager.Instance.ShowPopTipMessage(failNotice, PopTipMsgType.SYSMSG_TYPE_RB1, 0, false);
			return;
		}
	}
}
