/*
 * Parameterless hotfix delegate that returns a Pad_ChoseCamp.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate Pad_ChoseCamp __Gen_Hotfix_Delegate884();

}
