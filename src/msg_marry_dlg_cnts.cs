/// <summary>
/// Pairs dlgid with cnt, both unsigned and defaulting to 0.
/// </summary>
public class msg_marry_dlg_cnts
{
   public uint dlgid;
   public uint cnt;
}
