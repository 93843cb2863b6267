/*
 * Hotfix delegate that takes one object and returns a clan_base_info.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate clan_base_info __Gen_Hotfix_Delegate962(object p0);

}
