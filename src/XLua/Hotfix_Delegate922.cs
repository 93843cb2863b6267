/*
 * Hotfix delegate taking an object, two uints and a bool, and returning a List of first_mode.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<first_mode> __Gen_Hotfix_Delegate922(object p0, uint p1, uint p2, bool p3);

}
