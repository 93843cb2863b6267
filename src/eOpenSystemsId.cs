/// <summary>
/// The systems of the open-system-page table (its SystemType): 16 is the wings (its pages the
/// wings, the magic weapon and the guard, as the links open them).
/// </summary>
public enum eOpenSystemsId
{
	Wing = 16
}
