/*
 * Parameterless hotfix delegate that returns a Pad_OpenSkill.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate Pad_OpenSkill __Gen_Hotfix_Delegate848();

}
