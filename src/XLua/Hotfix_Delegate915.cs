/*
 * Hotfix delegate that takes an object and an int and returns a msg_curr.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate msg_curr __Gen_Hotfix_Delegate915(object p0, int p1);

}
