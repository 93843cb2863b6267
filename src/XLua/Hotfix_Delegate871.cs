/*
 * Parameterless hotfix delegate that returns a Pad_TeamConfirm.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate Pad_TeamConfirm __Gen_Hotfix_Delegate871();

}
