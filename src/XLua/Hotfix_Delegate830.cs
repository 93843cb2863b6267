/*
 * Parameterless hotfix delegate that returns a PlayerControllerSimple.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate PlayerControllerSimple __Gen_Hotfix_Delegate830();

}
