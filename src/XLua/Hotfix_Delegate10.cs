/*
 * Declares an xLua hotfix delegate type taking two objects and returning a Cross.Variant.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate Cross.Variant __Gen_Hotfix_Delegate10(object p0, object p1);

}
