/*
 * bnd starts at -9999999, and vip_awd is a Variant left null until assigned.
 */
using Cross;

public class msg_lottery_tmp_awd
{
   public int bnd = -9999999;
   public uint id;
   public uint cnt;
   public Variant vip_awd;
}
