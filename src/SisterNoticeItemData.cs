/// <summary>
/// Holds a count, a config entry and two EquipInfo records allocated at construction.
/// </summary>
public class SisterNoticeItemData
{
	public SisterNoticeItemData()
	{
		this.data = new EquipInfo();
		this.takeoff = new EquipInfo();
	}

	public int cnt;

	public cfg_var_base itemConf;

	public EquipInfo data;

	public EquipInfo takeoff;
}
