/*
 * Holds a single rank value, which msg_olarena_challenge inherits.
 */
using Cross;

public class msg_olarena_rank
{
   public uint rank;
}
