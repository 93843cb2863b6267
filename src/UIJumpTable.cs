/// <summary>
/// The pages of the open-system-page table (system 3) that other screens jump to.
/// </summary>
public enum UIJumpTable
{
	WUXUN = 1
}
