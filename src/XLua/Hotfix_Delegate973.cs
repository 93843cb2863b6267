/*
 * Void hotfix delegate that takes an object, three uints and an int.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate973(object p0, uint p1, uint p2, uint p3, int p4);

}
