/*
 * Hotfix delegate taking an object, an int and another object, and returning a bool.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate934(object p0, int p1, object p2);

}
