/*
 * Hotfix delegate that takes an object and a uint and returns a msg_cards.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate msg_cards __Gen_Hotfix_Delegate938(object p0, uint p1);

}
