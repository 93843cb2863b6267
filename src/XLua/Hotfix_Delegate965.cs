/*
 * Hotfix delegate that takes an object and an int and returns an education.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate education __Gen_Hotfix_Delegate965(object p0, int p1);

}
