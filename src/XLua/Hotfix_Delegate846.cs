/*
 * Parameterless hotfix delegate that returns a Pad_MainGUI.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate Pad_MainGUI __Gen_Hotfix_Delegate846();

}
