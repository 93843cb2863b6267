/*
 * Hotfix delegate taking an object, an int and a uint, and returning a bool.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate968(object p0, int p1, uint p2);

}
