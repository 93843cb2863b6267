/*
 * Hotfix delegate that takes an object and a uint and returns a List of msg_noretbndyb.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<msg_noretbndyb> __Gen_Hotfix_Delegate950(object p0, uint p1);

}
