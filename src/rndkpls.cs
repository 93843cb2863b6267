/// <summary>
/// Pairs cid with pt, and is the base type of msg_cply_res, so its delegate runs there too.
/// </summary>
public class rndkpls
{
   public uint cid;
   public uint pt;
   private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

   public rndkpls()
   {
       if (_c__Hotfix0_ctor != null)
       {
           _c__Hotfix0_ctor.Invoke(this);
       }
   }
}
