/*
 * Parameterless hotfix delegate that returns a Pad_changeName.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate Pad_changeName __Gen_Hotfix_Delegate855();

}
