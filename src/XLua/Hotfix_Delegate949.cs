/*
 * Hotfix delegate that takes one object and returns a day_consume_cumulate.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate day_consume_cumulate __Gen_Hotfix_Delegate949(object p0);

}
