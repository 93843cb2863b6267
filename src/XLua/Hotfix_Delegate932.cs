/*
 * Hotfix delegate that takes an object and a uint and returns a List of msg_buddy.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<msg_buddy> __Gen_Hotfix_Delegate932(object p0, uint p1);

}
