/// <summary>
/// Holds dlgid, tm, addpt, addmatept, wifedo and a mate reference that is null until set.
/// </summary>
public class msg_marry_dlglog
{
   public uint dlgid;
   public uint tm;
   public uint addpt;
   public uint addmatept;
   public bool wifedo;
   public msg_marry_mate mate;
}
