/*
 * Parameterless hotfix delegate that returns an ActivityHall.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate ActivityHall __Gen_Hotfix_Delegate860();

}
