/*
 * Void hotfix delegate whose parameters are, in order, object, uint, float, object and bool.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate829(object p0, uint p1, float p2, object p3, bool p4);

}
