/*
 * Hotfix-marked delegate type that takes two objects and returns a List of BagItem.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<BagItem> __Gen_Hotfix_Delegate821(object p0, object p1);

}
