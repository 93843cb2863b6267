/*
 * Parameterless hotfix delegate that returns a GUIScriptEnter.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate GUIScriptEnter __Gen_Hotfix_Delegate861();

}
