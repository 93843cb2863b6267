/*
 * Void hotfix delegate that takes two objects, a uint and another object.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate956(object p0, object p1, uint p2, object p3);

}
