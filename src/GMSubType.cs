/// <summary>
/// The GM request of the seven-day targets.
/// </summary>
public enum GMSubType
{
	kTargetGmAdmin = 1
}
