/// <summary>
/// Pairs a marrytp value with diff_lvl, mirroring the layout of msg_lvlprize.
/// </summary>
public class msg_marrytp
{
    public uint marrytp;
   
    public uint diff_lvl;

}
