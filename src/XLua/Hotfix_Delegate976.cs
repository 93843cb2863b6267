/*
 * Void hotfix delegate whose parameters are object, uint, object, two ints and a bool.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate976(object p0, uint p1, object p2, int p3, int p4, bool p5);

}
