/// <summary>
/// Pairs the iswife flag with cid; msg_marry_dlglog.mate refers to this type.
/// </summary>
public class msg_marry_mate
{
   public bool iswife;
   public uint cid;
}
