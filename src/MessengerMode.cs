/// <summary>
/// Whether a message with no listener is an error.
/// </summary>
public enum MessengerMode
{
}
