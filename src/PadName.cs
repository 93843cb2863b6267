/// <summary>
/// Screens opened by name through UIManager.
/// </summary>
public enum PadName
{
	CampUpGradePad
}
