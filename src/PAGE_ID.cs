/// <summary>
/// The ids of the screens whose tabs the open-system-page table opens by level.
/// </summary>
public enum PAGE_ID
{
	pageForCross = 15
}
