/*
 * Hotfix delegate that takes one object and returns a _kf_charge_cumulate.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate _kf_charge_cumulate __Gen_Hotfix_Delegate946(object p0);

}
