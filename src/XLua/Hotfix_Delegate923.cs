/*
 * Hotfix delegate taking three objects and a uint, and returning a List of first_mode.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<first_mode> __Gen_Hotfix_Delegate923(object p0, object p1, object p2, uint p3);

}
