/// <summary>
/// Holds exp, line, line_lvl, wear_id, wear_flag, auto and lucky as unsigned values.
/// </summary>
public class msg_wing_info
{
   public uint exp;
   public uint line;
   public uint line_lvl;
   public uint wear_id;
   public uint wear_flag;
   public uint auto;
   public uint lucky;
}
