/*
 * Hotfix delegate that takes an object and a uint and returns a msg_buildhp.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate msg_buildhp __Gen_Hotfix_Delegate993(object p0, uint p1);

}
