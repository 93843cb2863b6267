/*
 * Hotfix delegate that takes one object and returns a List of msg_curr.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<msg_curr> __Gen_Hotfix_Delegate914(object p0);

}
