/*
 * Void hotfix delegate that takes an object, three uints and a bool.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate958(object p0, uint p1, uint p2, uint p3, bool p4);

}
