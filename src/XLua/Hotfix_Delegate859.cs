/*
 * Parameterless hotfix delegate that returns a mapPanel.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate mapPanel __Gen_Hotfix_Delegate859();

}
