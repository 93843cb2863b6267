/*
 * Hotfix delegate that takes one object and returns a List of msg_tpawds.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<msg_tpawds> __Gen_Hotfix_Delegate936(object p0);

}
