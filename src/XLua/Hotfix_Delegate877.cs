/*
 * Parameterless hotfix delegate that returns a LotteryPanel.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate LotteryPanel __Gen_Hotfix_Delegate877();

}
