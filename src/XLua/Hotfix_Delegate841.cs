/*
 * Parameterless hotfix delegate that returns a Pad_BlackTalk.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate Pad_BlackTalk __Gen_Hotfix_Delegate841();

}
