/*
 * Declares an xLua hotfix delegate type taking two objects, an int and a float, and returning a
 * GuiBagItem array.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate GuiBagItem[] __Gen_Hotfix_Delegate656(object p0, object p1, int p2, float p3);

}
