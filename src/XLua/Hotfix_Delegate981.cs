/*
 * Void hotfix delegate whose parameters are object, uint, two ints and uint.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate981(object p0, uint p1, int p2, int p3, uint p4);

}
