/*
 * Declares an xLua hotfix delegate type taking two objects and returning a string.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate string __Gen_Hotfix_Delegate71(object p0, object p1);

}
