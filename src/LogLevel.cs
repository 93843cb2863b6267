/// <summary>
/// How much the game logs.
/// </summary>
public enum LogLevel
{
    Info,
}
