/*
 * Void hotfix delegate whose parameters are object, uint, uint, int, uint and bool.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate990(object p0, uint p1, uint p2, int p3, uint p4, bool p5);

}
