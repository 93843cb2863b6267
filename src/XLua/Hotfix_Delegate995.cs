/*
 * Hotfix delegate taking an object, a uint and an object, and returning an s2c_clanter_res.
 */
namespace XLua
{
    using NetSocket.Request;


    [HotfixDelegateAttribute]
    public delegate s2c_clanter_res __Gen_Hotfix_Delegate995(object p0, uint p1, object p2);

}
