/*
 * Void hotfix delegate that takes an object followed by two floats.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate89(object p0, float p1, float p2);

}
