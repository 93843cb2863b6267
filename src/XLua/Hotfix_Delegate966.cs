/*
 * Void hotfix delegate that takes an object, four uints and a bool.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate966(object p0, uint p1, uint p2, uint p3, uint p4, bool p5);

}
