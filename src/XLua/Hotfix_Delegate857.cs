/*
 * Parameterless hotfix delegate that returns a pad_Wuxun.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate pad_Wuxun __Gen_Hotfix_Delegate857();

}
