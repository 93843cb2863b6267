/// <summary>
/// The direction a grid of bag items is filled in.
/// </summary>
public enum BagItemDiret
{
    vertical,
    horizontal,
}
