/*
 * Parameterless hotfix delegate that returns a PlayCrapsPanel.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate PlayCrapsPanel __Gen_Hotfix_Delegate892();

}
