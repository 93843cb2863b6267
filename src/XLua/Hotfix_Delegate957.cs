/*
 * Void hotfix delegate that takes an object, a uint and two more objects.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate957(object p0, uint p1, object p2, object p3);

}
