/*
 * Parameterless hotfix delegate that returns a Pad_Destiny.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate Pad_Destiny __Gen_Hotfix_Delegate896();

}
