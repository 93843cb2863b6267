/*
 * Parameterless hotfix delegate that returns a GodFeatherPanel.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate GodFeatherPanel __Gen_Hotfix_Delegate900();

}
