/*
 * Parameterless hotfix delegate that returns a PadSceneName.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate PadSceneName __Gen_Hotfix_Delegate893();

}
