/*
 * Parameterless hotfix delegate that returns a Pad_GetStronger.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate Pad_GetStronger __Gen_Hotfix_Delegate890();

}
