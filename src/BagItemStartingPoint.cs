/// <summary>
/// The corner a grid of bag items is filled from.
/// </summary>
public enum BagItemStartingPoint
{
    down,
    right,
}
