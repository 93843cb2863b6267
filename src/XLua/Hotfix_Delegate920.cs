/*
 * Hotfix delegate taking an object, two uints and an int, and returning a List of first_mode.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<first_mode> __Gen_Hotfix_Delegate920(object p0, uint p1, uint p2, int p3);

}
