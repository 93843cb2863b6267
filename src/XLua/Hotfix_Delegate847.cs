/*
 * Parameterless hotfix delegate that returns an EffectManager.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate EffectManager __Gen_Hotfix_Delegate847();

}
