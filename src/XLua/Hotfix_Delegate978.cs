/*
 * Void hotfix delegate that takes two objects followed by three ints.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate978(object p0, object p1, int p2, int p3, int p4);

}
