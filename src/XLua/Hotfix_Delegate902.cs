/*
 * Parameterless hotfix delegate that returns a Pad_ActiveConvert.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate Pad_ActiveConvert __Gen_Hotfix_Delegate902();

}
