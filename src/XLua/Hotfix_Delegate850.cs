/*
 * Parameterless hotfix delegate that returns a BagPad.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate BagPad __Gen_Hotfix_Delegate850();

}
