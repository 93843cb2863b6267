/*
 * Parameterless hotfix delegate that returns a Pad_SuperForge.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate Pad_SuperForge __Gen_Hotfix_Delegate899();

}
