/*
 * Hotfix delegate that takes one object and returns an s2c_dmis_res.
 */
namespace XLua
{
    using NetSocket.Request;


    [HotfixDelegateAttribute]
    public delegate s2c_dmis_res __Gen_Hotfix_Delegate963(object p0);

}
