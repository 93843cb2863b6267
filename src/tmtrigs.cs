/// <summary>
/// Timed trigger for the display with the given showid.
/// </summary>
public class tmtrigs  {
    public uint showid;
    public uint tm;
}
