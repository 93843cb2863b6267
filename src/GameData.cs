/// <summary>
/// What the update step learns from the game config on the asset server: the asset host, the
/// hint shown when the client is too old, the accounts and server kept for checking, and the
/// addresses of the report and pay-back services.
/// </summary>
public class GameData
{
    /// <summary>The asset host (host[:port][/path], no scheme) that the config named.</summary>
    public static string AssetIp = string.Empty;

    public static string HintContent = string.Empty;

    public static string[] CheckUserName = new string[0];
    public static string[] CheckUserIp = new string[0];
    public static string CheckServerIP = string.Empty;
    public static string CheckServerPort = string.Empty;
    public static int CheckType;

    public static string SnAddress = string.Empty;
    public static string SdkPayBackUrl = string.Empty;

    /// <summary>How many push messages the daily list holds; boss reminders take the ids after them.</summary>
    public static int pushMsgLength;
}
