/*
 * Void hotfix delegate whose parameters are object, uint, object, uint, bool, uint and object.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate954(object p0, uint p1, object p2, uint p3, bool p4, uint p5, object p6);

}
