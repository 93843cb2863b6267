/*
 * Parameterless hotfix delegate that returns a mailPanel.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate mailPanel __Gen_Hotfix_Delegate873();

}
