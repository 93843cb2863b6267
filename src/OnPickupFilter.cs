/// <summary>
/// Whether the player picks up a dropped item by itself (the pick settings).
/// </summary>
public delegate bool OnPickupFilter(dropItem item);
