/*
 * Parameterless hotfix delegate that returns a CloakConvert.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate CloakConvert __Gen_Hotfix_Delegate883();

}
