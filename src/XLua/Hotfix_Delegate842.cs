/*
 * Parameterless hotfix delegate that returns a Pad_Transfer.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate Pad_Transfer __Gen_Hotfix_Delegate842();

}
