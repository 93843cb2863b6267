/*
 * Parameterless hotfix delegate that returns a Pad_NewServerActive.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate Pad_NewServerActive __Gen_Hotfix_Delegate839();

}
