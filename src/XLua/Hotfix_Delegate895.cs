/*
 * Parameterless hotfix delegate that returns a Pad_Marry.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate Pad_Marry __Gen_Hotfix_Delegate895();

}
