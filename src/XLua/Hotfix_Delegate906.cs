/*
 * Hotfix delegate that takes two objects and returns a UIAtlas.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate UIAtlas __Gen_Hotfix_Delegate906(object p0, object p1);

}
