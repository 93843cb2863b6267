/*
 * Parameterless hotfix delegate that returns a pad_rank.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate pad_rank __Gen_Hotfix_Delegate875();

}
