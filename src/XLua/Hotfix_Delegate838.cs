/*
 * Parameterless hotfix delegate that returns a Pad_Tutorial.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate Pad_Tutorial __Gen_Hotfix_Delegate838();

}
