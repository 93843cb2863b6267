/*
 * Void hotfix delegate taking an object, an open_window_type value and a bool.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate837(object p0, open_window_type p1, bool p2);

}
