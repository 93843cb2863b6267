/*
 * Declares an xLua hotfix delegate type taking two objects and a bool, and returning nothing.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate68(object p0, object p1, bool p2);

}
