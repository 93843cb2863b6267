/*
 * Hotfix delegate that takes one object and returns a List of msg_ach.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<msg_ach> __Gen_Hotfix_Delegate912(object p0);

}
