/*
 * Declares an xLua hotfix delegate type taking one object and returning a msg_data_lst.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate msg_data_lst __Gen_Hotfix_Delegate1036(object p0);

}
