/*
 * Hotfix delegate that takes four objects and returns a re_obj_class.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate re_obj_class __Gen_Hotfix_Delegate926(object p0, object p1, object p2, object p3);

}
