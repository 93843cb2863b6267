/*
 * Hotfix delegate with no object parameter, taking an open_window_type and a bool and returning a
 * bool.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate904(open_window_type p0, bool p1);

}
