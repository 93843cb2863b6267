/*
 * Hotfix delegate taking object, object, uint, object and uint, and returning a BagItem.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate BagItem __Gen_Hotfix_Delegate967(object p0, object p1, uint p2, object p3, uint p4);

}
