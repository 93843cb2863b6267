/*
 * Parameterless hotfix delegate that returns a Pad_CbAcitve.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate Pad_CbAcitve __Gen_Hotfix_Delegate845();

}
