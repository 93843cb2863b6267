/*
 * Void hotfix delegate with thirteen parameters, p0 to p12, mixing objects, ints, a float and
 * bools.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate907(object p0, object p1, int p2, int p3, int p4, int p5, float p6, bool p7, bool p8, object p9, int p10, bool p11, bool p12);

}
