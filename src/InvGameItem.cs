/// <summary>
/// An item of the inventory as the item screens show it.
/// </summary>
public class InvGameItem
{
}
