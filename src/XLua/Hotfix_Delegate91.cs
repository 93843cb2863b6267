/*
 * Hotfix delegate that takes a single float and returns a bool.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate91(float p0);

}
