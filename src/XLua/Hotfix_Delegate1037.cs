/*
 * Declares an xLua hotfix delegate type taking an object, a uint and an int, and returning an int.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate int __Gen_Hotfix_Delegate1037(object p0, uint p1, int p2);

}
