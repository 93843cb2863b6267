/// <summary>
/// Holds cross_id, tm, to_x, to_y and a to_pos reference that stays null until assigned; the
/// constructor calls the static delegate if it is set.
/// </summary>
public class cross
{
   public uint cross_id;
   public to_pos to_pos;
   public uint tm;
   public uint to_x;
   public uint to_y;
   private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

   public cross()
   {
       if (_c__Hotfix0_ctor != null)
       {
           _c__Hotfix0_ctor.Invoke(this);
       }
   }
}
