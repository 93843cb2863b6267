/*
 * Parameterless hotfix delegate that returns a TaskPanel.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate TaskPanel __Gen_Hotfix_Delegate872();

}
