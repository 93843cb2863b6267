/*
 * Hotfix delegate taking an object, a uint and an int, and returning a msg_clanter_office_awd.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate msg_clanter_office_awd __Gen_Hotfix_Delegate992(object p0, uint p1, int p2);

}
