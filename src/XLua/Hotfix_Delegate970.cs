/*
 * Hotfix delegate taking an object, a uint, an int and an object, and returning a List of
 * dropItem.
 */
namespace XLua
{
    using System.Collections.Generic;


    [HotfixDelegateAttribute]
    public delegate List<dropItem> __Gen_Hotfix_Delegate970(object p0, uint p1, int p2, object p3);

}
