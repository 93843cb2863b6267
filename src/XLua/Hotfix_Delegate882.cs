/*
 * Parameterless hotfix delegate that returns a CopyEndPanel.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate CopyEndPanel __Gen_Hotfix_Delegate882();

}
