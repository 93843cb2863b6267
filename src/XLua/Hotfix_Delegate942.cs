/*
 * Hotfix delegate that takes two objects and returns a List of msg_cards.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<msg_cards> __Gen_Hotfix_Delegate942(object p0, object p1);

}
