/*
 * Parameterless hotfix delegate that returns a CopyGuidePanel.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate CopyGuidePanel __Gen_Hotfix_Delegate881();

}
