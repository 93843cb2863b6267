/// <summary>
/// A chat message's kind (tp), as the main screen's chat shows them.
/// </summary>
public enum MSG_CHAT_TYPE
{
    CHAT_TYPE_SYSTEM = 0,
}
