/*
 * Parameterless hotfix delegate that returns a GetItmSuccess.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate GetItmSuccess __Gen_Hotfix_Delegate889();

}
