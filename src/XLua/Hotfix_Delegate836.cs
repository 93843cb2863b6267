/*
 * Parameterless hotfix delegate that returns a GUIManager.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate GUIManager __Gen_Hotfix_Delegate836();

}
