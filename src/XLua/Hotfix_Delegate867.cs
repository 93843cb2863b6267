/*
 * Parameterless hotfix delegate that returns a ClanPanel.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate ClanPanel __Gen_Hotfix_Delegate867();

}
