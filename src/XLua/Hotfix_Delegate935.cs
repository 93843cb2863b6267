/*
 * Hotfix delegate that takes two objects and returns a List of msg_buddy.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<msg_buddy> __Gen_Hotfix_Delegate935(object p0, object p1);

}
