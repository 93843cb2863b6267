/*
 * Has the same parameters as delegate 970 but returns a single dropItem instead of a list.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate dropItem __Gen_Hotfix_Delegate971(object p0, uint p1, int p2, object p3);

}
