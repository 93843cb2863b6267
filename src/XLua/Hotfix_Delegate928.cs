/*
 * Void hotfix delegate that takes an object and a long.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate928(object p0, long p1);

}
