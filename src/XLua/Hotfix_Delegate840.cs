/*
 * Parameterless hotfix delegate that returns a Pad_cutscene.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate Pad_cutscene __Gen_Hotfix_Delegate840();

}
