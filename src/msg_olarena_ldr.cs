/*
 * combpt, carrlv, carr and camp start at -9999999; name starts empty and ismon stays null.
 */
using Cross;

public class msg_olarena_ldr
{
   public int combpt = -9999999;
   public int carrlv = -9999999;
   public uint rank;
   public uint id;
   public uint pt;
   public Variant ismon;
   public string name = string.Empty;
   public int carr = -9999999;
   public int camp = -9999999;
}
