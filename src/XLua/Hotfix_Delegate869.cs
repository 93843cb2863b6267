/*
 * Parameterless hotfix delegate that returns a Pad_CopyMap.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate Pad_CopyMap __Gen_Hotfix_Delegate869();

}
