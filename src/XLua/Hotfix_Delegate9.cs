/*
 * Hotfix delegate taking an object, two uints and another object, and returning a uint.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate uint __Gen_Hotfix_Delegate9(object p0, uint p1, uint p2, object p3);

}
