/*
 * Hotfix delegate that takes one object and returns a List of s2c_chat_msg.
 */
namespace XLua
{
    using NetSocket.Request;
    using System.Collections.Generic;


    [HotfixDelegateAttribute]
    public delegate List<s2c_chat_msg> __Gen_Hotfix_Delegate952(object p0);

}
