/*
 * Hotfix delegate that takes one object and returns a cfg_level_lvl.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate cfg_level_lvl __Gen_Hotfix_Delegate985(object p0);

}
