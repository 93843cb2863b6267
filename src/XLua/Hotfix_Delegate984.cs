/*
 * Hotfix delegate that takes one object and returns an s2c_enter_lvl_res.
 */
namespace XLua
{
    using NetSocket.Request;


    [HotfixDelegateAttribute]
    public delegate s2c_enter_lvl_res __Gen_Hotfix_Delegate984(object p0);

}
