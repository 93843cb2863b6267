/*
 * Void hotfix delegate that takes an object, an int and two uints.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate927(object p0, int p1, uint p2, uint p3);

}
