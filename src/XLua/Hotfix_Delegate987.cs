/*
 * Void hotfix delegate with nine parameters: an object, then uints, ints and bools.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate987(object p0, uint p1, uint p2, int p3, bool p4, int p5, bool p6, int p7, uint p8);

}
