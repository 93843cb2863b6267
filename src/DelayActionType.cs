/// <summary>
/// What a delayed show (DelayActPerformInfo) does when its time comes.
/// </summary>
public enum DelayActionType
{
    /// <summary>
    /// Shows a hit: the data is the msg_hpchange to apply to the character.
    /// </summary>
    DamageAction,
}
