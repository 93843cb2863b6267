/*
 * Void hotfix delegate that takes an object followed by five floats.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate911(object p0, float p1, float p2, float p3, float p4, float p5);

}
