/*
 * Hotfix delegate with no object parameter, taking three floats and a bool and returning a float.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate float __Gen_Hotfix_Delegate96(float p0, float p1, float p2, bool p3);

}
