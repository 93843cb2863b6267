/*
 * Parameterless hotfix delegate that returns a Pad_SevenTarget.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate Pad_SevenTarget __Gen_Hotfix_Delegate901();

}
