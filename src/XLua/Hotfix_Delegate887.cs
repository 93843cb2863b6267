/*
 * Parameterless hotfix delegate that returns a Pad_TaijiPan.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate Pad_TaijiPan __Gen_Hotfix_Delegate887();

}
