/*
 * Parameterless hotfix delegate that returns a Pad_QA.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate Pad_QA __Gen_Hotfix_Delegate891();

}
