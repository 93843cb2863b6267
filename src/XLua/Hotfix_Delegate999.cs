/*
 * Hotfix delegate that takes an object and an int and returns a sideclan.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate sideclan __Gen_Hotfix_Delegate999(object p0, int p1);

}
