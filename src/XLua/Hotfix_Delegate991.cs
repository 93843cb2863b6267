/*
 * Hotfix delegate that takes an object and a uint and returns a msg_lvls.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate msg_lvls __Gen_Hotfix_Delegate991(object p0, uint p1);

}
