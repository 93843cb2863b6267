/*
 * Void hotfix delegate whose parameters are, in order, object, uint, int, object and bool.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate828(object p0, uint p1, int p2, object p3, bool p4);

}
