/// <summary>
/// Display values for a skill-book tooltip: current and next level names and descriptions, plus
/// skill-exp, level, gold and item needs.
/// </summary>
public class ShowBookTip {
    public uint skillID;

    public string skillname = string.Empty;

    public uint skillevel;

    public uint skilllevellimit;

    public string curskilllevel = string.Empty;

    public string nextskilllevel = string.Empty;

    public string curskilldcr = string.Empty;

    public string nextskilldcr = string.Empty;

    public uint needgold;

    public uint needlevel;

    public uint needitemTpid;

    public string needitem;

    public uint needSkexp;
}
