/*
 * Parameterless hotfix delegate that returns a pad_SkillBook.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate pad_SkillBook __Gen_Hotfix_Delegate903();

}
