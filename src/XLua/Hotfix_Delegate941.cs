/*
 * Hotfix delegate that takes two objects and returns a msg_cards.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate msg_cards __Gen_Hotfix_Delegate941(object p0, object p1);

}
