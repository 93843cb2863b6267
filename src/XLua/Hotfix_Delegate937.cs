/*
 * Hotfix delegate that takes an object and a uint and returns a msg_tpawds.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate msg_tpawds __Gen_Hotfix_Delegate937(object p0, uint p1);

}
