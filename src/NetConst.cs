/// <summary>
/// Names shared by the web requests.
/// </summary>
public class NetConst
{
    /// <summary>The reply of a web request is read as text.</summary>
    public const string URL_CONTENT_TYPE_TEXT = "text";
}
