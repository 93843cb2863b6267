/*
 * Hotfix delegate that takes one object and returns a day_charge_cumulate.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate day_charge_cumulate __Gen_Hotfix_Delegate944(object p0);

}
