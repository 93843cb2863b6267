/*
 * Hotfix delegate taking an object, a uint and a bool, and returning a string.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate string __Gen_Hotfix_Delegate975(object p0, uint p1, bool p2);

}
