/// <summary>
/// The server's error codes for an item that could not be added (the system error message of
/// that code is shown).
/// </summary>
public enum SCAddItemErrorcode
{
	NotFreeSpace = 1
}
