/// <summary>
/// Pairs an ltpid with a diff_lvl value, the same shape as msg_marrytp.
/// </summary>
public class msg_lvlprize
{
    public uint ltpid;
   
    public uint diff_lvl;
   

}
