/*
 * Declares an xLua hotfix delegate type taking one object and returning nothing.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate0(object p0);

}
