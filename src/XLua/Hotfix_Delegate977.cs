/*
 * Void hotfix delegate that takes three objects, an int and another object.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate977(object p0, object p1, object p2, int p3, object p4);

}
