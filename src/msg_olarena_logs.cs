/*
 * level, rank_old and rank_new start at -9999999; enemy_name starts empty while enemy_ismon stays
 * null.
 */
using Cross;

public class msg_olarena_logs
{
   public int level = -9999999;
   public int rank_old = -9999999;
   public int rank_new = -9999999;
   public bool is_win;
   public uint enemy;
   public uint tm;
   public bool is_attack;
   public Variant enemy_ismon;
   public string enemy_name = string.Empty;
}
