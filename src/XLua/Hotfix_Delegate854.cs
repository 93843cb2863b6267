/*
 * Parameterless hotfix delegate that returns a ComposePanel.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate ComposePanel __Gen_Hotfix_Delegate854();

}
