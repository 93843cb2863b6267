/// <summary>
/// What the copy's end screen shows when the player falls, as CopyEndPanel.ShowPad's second value:
/// NextArea the tower-like page of a one-life run (1), PvpFail the plain failure (2).
/// </summary>
public enum CopyEndOpType
{
    NextArea = 1,
    PvpFail = 2,
}
