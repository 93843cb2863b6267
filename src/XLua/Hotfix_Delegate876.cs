/*
 * Parameterless hotfix delegate that returns a XunshouScript.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate XunshouScript __Gen_Hotfix_Delegate876();

}
