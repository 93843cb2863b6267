/*
 * Hotfix delegate that takes one object and returns a List of msg_buddy.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<msg_buddy> __Gen_Hotfix_Delegate933(object p0);

}
