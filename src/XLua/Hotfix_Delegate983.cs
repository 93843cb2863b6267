/*
 * Hotfix delegate that takes one object and returns an s2c_get_lvlmis_res.
 */
namespace XLua
{
    using NetSocket.Request;


    [HotfixDelegateAttribute]
    public delegate s2c_get_lvlmis_res __Gen_Hotfix_Delegate983(object p0);

}
