/*
 * Parameterless hotfix delegate that returns a Pad_Sheild.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate Pad_Sheild __Gen_Hotfix_Delegate894();

}
