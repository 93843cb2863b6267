/*
 * Parameterless hotfix delegate that returns a ChatRoom.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate ChatRoom __Gen_Hotfix_Delegate849();

}
