/*
 * Hotfix delegate taking an object, a uint and two ints, and returning a List of Cross.Variant.
 */
namespace XLua
{
    using System.Collections.Generic;


    [HotfixDelegateAttribute]
    public delegate List<Cross.Variant> __Gen_Hotfix_Delegate982(object p0, uint p1, int p2, int p3);

}
