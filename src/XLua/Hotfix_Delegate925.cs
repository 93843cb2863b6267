/*
 * Hotfix delegate taking an object, a uint and an object, and returning an awdacts.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate awdacts __Gen_Hotfix_Delegate925(object p0, uint p1, object p2);

}
