/*
 * Extends msg_olarena_rank with id, ismon and combpt, which starts at -9999999.
 */
using Cross;

public class msg_olarena_challenge:msg_olarena_rank
{
   public int combpt = -9999999;
   public uint id;
   public Variant ismon;
}
