/*
 * Applies a 60-second server-time cooldown to a clan recruitment message, which gets a join link
 * holding the clan id and direct-join flag.
 */
using UnityEngine;

[XLua.LuaCallCSharp]
public class temptxt : MonoBehaviour
{
	public UILabel input;

	public GameObject btn;

	private long _limitSendClanMsgEndTm;

	private void _sendClanMsg(string str)
	{
		// Refreshing first resets an expired cooldown to 0, so the check below blocks only while
		// the window is still open.
		_setSendClanBtn();
		if (string.IsNullOrEmpty(str) || _limitSendClanMsgEndTm != 0L)
		{
			return;
		}
		uint clanId = PlayerManager.characterInfo.clanid;
		clan_base_info baseInfo = GameDataManager.clanData.GetClanBaseInfo();
		uint directJoin = baseInfo.direct_join;
		string link = "{clkpar=joinClanLink_" + clanId + "_" + directJoin + "}";
		string msg = str + link;
		// The server time is in milliseconds. With 42500 left, _setSendClanBtn shows 42 seconds.
		_limitSendClanMsgEndTm = NetSocket.Connection.cur_server_tm + 60000L;
		_setSendClanBtn();
	}

	private void _setSendClanBtn()
	{
		long now = NetSocket.Connection.cur_server_tm;
		string text;
		if (now < _limitSendClanMsgEndTm)
		{
			text = SystemManager.database.GetLanguagePark("LGUIClanImpl", "sendMsgTm");
			text = DebugTrace.Printf(text, new string[] { ((int)((_limitSendClanMsgEndTm - now) / 1000L)).ToString() });
		}
		else
		{
			text = SystemManager.database.GetLanguagePark("LGUIClanImpl", "sendMsgTxt");
			// Zero means no cooldown is active, which _sendClanMsg checks for.
			_limitSendClanMsgEndTm = 0L;
		}
	}

	public void close()
	{
		gameObject.SetActive(false);
	}
}
