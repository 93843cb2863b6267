/*
 * Void hotfix delegate whose parameters are object, uint, uint, bool, uint, bool and uint.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate988(object p0, uint p1, uint p2, bool p3, uint p4, bool p5, uint p6);

}
