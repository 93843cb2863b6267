/*
 * Parameterless hotfix delegate that returns a pad_system.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate pad_system __Gen_Hotfix_Delegate856();

}
