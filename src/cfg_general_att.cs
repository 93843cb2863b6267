[System.Serializable]
public partial class cfg_general_att: cfg_att_base
{
	/// <summary>
	/// Adds three float fields to those inherited from cfg_att_base.
	/// </summary>
	public float matk_rate_add;
	public float mdef_add;
	public float mmiss_rate_add;
}
