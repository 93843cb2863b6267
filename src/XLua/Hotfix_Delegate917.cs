/*
 * Hotfix delegate that takes an object and three uints and returns a bool.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate917(object p0, uint p1, uint p2, uint p3);

}
