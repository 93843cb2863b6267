/*
 * Parameterless hotfix delegate that returns a Pad_DestinyExchange.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate Pad_DestinyExchange __Gen_Hotfix_Delegate897();

}
