/*
 * Parameterless hotfix delegate that returns a Pad_Trade.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate Pad_Trade __Gen_Hotfix_Delegate878();

}
