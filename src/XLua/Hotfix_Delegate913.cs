/*
 * Hotfix delegate that takes an object and an int and returns a msg_ach.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate msg_ach __Gen_Hotfix_Delegate913(object p0, int p1);

}
