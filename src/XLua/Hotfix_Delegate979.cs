/*
 * Hotfix delegate that takes an object and a uint and returns a msg_lvls_info.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate msg_lvls_info __Gen_Hotfix_Delegate979(object p0, uint p1);

}
