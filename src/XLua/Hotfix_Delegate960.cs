/*
 * Hotfix delegate that takes one object and returns a day_recordC.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate day_recordC __Gen_Hotfix_Delegate960(object p0);

}
