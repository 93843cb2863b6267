/*
 * Hotfix-marked delegate with no return value, taking four objects and then a float.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate822(object p0, object p1, object p2, object p3, float p4);

}
