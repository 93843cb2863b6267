/*
 * Parameterless hotfix delegate that returns a PlayerSkills.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate PlayerSkills __Gen_Hotfix_Delegate851();

}
