/// <summary>
/// Holds x and y; cross.to_pos refers to this type and stays null until assigned.
/// </summary>
public class to_pos
{
   public uint x;
   public uint y;
   private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

   public to_pos()
   {
       if (_c__Hotfix0_ctor != null)
       {
           _c__Hotfix0_ctor.Invoke(this);
       }
   }
}
