/*
 * Hotfix delegate that takes an object and a bool and returns an int.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate int __Gen_Hotfix_Delegate931(object p0, bool p1);

}
