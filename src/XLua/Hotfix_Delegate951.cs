/*
 * Hotfix delegate that takes two objects and returns an array of uint.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate uint[] __Gen_Hotfix_Delegate951(object p0, object p1);

}
