/*
 * Hotfix delegate taking object, uint, object, uint and int, and returning a List of first_mode.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<first_mode> __Gen_Hotfix_Delegate921(object p0, uint p1, object p2, uint p3, int p4);

}
