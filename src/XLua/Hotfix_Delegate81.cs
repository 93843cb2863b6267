/*
 * Declares an xLua hotfix delegate type with no arguments and no result.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate81();

}
