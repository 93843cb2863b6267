/// <summary>
/// exp starts at -9999999, while id and flag default to 0.
/// </summary>
public class msg_answer_list
{
   public int exp = -9999999;
   public uint id;
   public uint flag;
}
