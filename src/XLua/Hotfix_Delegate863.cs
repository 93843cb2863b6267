/*
 * Parameterless hotfix delegate that returns a Pad_GiftBag.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate Pad_GiftBag __Gen_Hotfix_Delegate863();

}
