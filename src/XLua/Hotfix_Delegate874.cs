/*
 * Parameterless hotfix delegate that returns a FriendPanel.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate FriendPanel __Gen_Hotfix_Delegate874();

}
