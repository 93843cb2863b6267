/// <summary>
/// The cross-server charge total (tcyb_kf).
/// </summary>
public class _kf_charge_cumulate
{
	public uint tcyb_kf;
}
