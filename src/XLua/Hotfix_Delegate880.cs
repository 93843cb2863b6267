/*
 * Parameterless hotfix delegate that returns a FirstRecharge.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate FirstRecharge __Gen_Hotfix_Delegate880();

}
