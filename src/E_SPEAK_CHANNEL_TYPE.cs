/// <summary>
/// The chat channels as the server numbers a message's tp.
/// </summary>
public enum E_SPEAK_CHANNEL_TYPE
{
    C_SYSTEM = 0,
    C_WORLD = 1,
    C_PERSONAL_MSG = 6,
}
