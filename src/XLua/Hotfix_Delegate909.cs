/*
 * Void hotfix delegate with ten parameters: objects, an int and floats, ending in two bools.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate909(object p0, object p1, int p2, float p3, float p4, object p5, float p6, float p7, bool p8, bool p9);

}
