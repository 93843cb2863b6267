/*
 * Parameterless hotfix delegate that returns a Pad_FestivalActive.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate Pad_FestivalActive __Gen_Hotfix_Delegate844();

}
