/*
 * Void hotfix delegate that takes an object, a uint and two bools.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate989(object p0, uint p1, bool p2, bool p3);

}
