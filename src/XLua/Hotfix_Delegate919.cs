/*
 * Hotfix delegate taking an object, a uint and an object, and returning a tar.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate tar __Gen_Hotfix_Delegate919(object p0, uint p1, object p2);

}
