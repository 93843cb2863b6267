/*
 * Parameterless hotfix delegate that returns a UIExperienceTip.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate UIExperienceTip __Gen_Hotfix_Delegate885();

}
