/*
 * Parameterless hotfix delegate that returns a Pad_BossInfo.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate Pad_BossInfo __Gen_Hotfix_Delegate886();

}
