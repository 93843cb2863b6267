/*
 * Hotfix delegate that takes an object and an int and returns a re_obj_class.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate re_obj_class __Gen_Hotfix_Delegate918(object p0, int p1);

}
