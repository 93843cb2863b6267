/*
 * Parameterless hotfix delegate that returns a Pad_ChargeBack.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate Pad_ChargeBack __Gen_Hotfix_Delegate898();

}
