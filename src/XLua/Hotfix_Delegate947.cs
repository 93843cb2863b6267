/*
 * Hotfix delegate that takes one object and returns a consume_cumulate.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate consume_cumulate __Gen_Hotfix_Delegate947(object p0);

}
