/*
 * Hotfix delegate that takes one object and returns a time_consume_cumulate.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate time_consume_cumulate __Gen_Hotfix_Delegate948(object p0);

}
