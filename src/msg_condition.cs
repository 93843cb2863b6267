/// <summary>
/// Holds a single carr field that starts at -9999999 rather than 0.
/// </summary>
public class msg_condition
{
   public int carr = -9999999;
}
