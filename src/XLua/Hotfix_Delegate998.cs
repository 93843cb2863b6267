/*
 * Hotfix delegate that takes one object and returns a List of msg_pvipinfo_board.
 */
namespace XLua
{
    using System.Collections.Generic;


    [HotfixDelegateAttribute]
    public delegate List<msg_pvipinfo_board> __Gen_Hotfix_Delegate998(object p0);

}
