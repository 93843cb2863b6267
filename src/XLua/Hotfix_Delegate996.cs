/*
 * Void hotfix delegate whose parameters are object, three uints, object and uint.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate996(object p0, uint p1, uint p2, uint p3, object p4, uint p5);

}
