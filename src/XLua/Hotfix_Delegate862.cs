/*
 * Parameterless hotfix delegate that returns a Pad_Cloak.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate Pad_Cloak __Gen_Hotfix_Delegate862();

}
