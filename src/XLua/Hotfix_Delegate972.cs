/*
 * Hotfix delegate that takes an object and a uint and returns a dropItem.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate dropItem __Gen_Hotfix_Delegate972(object p0, uint p1);

}
