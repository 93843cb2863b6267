/*
 * Hotfix delegate taking an object, a uint and another object, and returning a bool.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate940(object p0, uint p1, object p2);

}
