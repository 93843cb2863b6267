/// <summary>
/// The combined-server activities' screen: the festival screen's pages and open states, fed with
/// the combined servers' activity data (hf_act_data), and the vow ceremony's gifts that the
/// player has taken.
/// </summary>
public class Pad_CbAcitve : Pad_FestivalActive
{
	/// <summary>
	/// The vow ceremony's gifts taken, and when (server time, s); null until the server sends them.
	/// </summary>
	public msg_vow_ceremony_gift wishData;

	public void setWishSvrData(msg_vow_ceremony_gift data)
	{
		wishData = data;
	}
}
