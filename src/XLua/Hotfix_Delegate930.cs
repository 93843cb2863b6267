/*
 * Hotfix delegate that takes one object and returns an s2c_award_res.
 */
namespace XLua
{
    using NetSocket.Request;


    [HotfixDelegateAttribute]
    public delegate s2c_award_res __Gen_Hotfix_Delegate930(object p0);

}
