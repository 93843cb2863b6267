/*
 * Hotfix delegate that takes one object and returns a self_clan_infoC.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate self_clan_infoC __Gen_Hotfix_Delegate961(object p0);

}
