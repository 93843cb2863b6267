/*
 * Parameterless hotfix delegate that returns a Pad_GetTreasure.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate Pad_GetTreasure __Gen_Hotfix_Delegate843();

}
