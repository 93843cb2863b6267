/*
 * Hotfix delegate with no object parameter that combines three floats into one float.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate float __Gen_Hotfix_Delegate98(float p0, float p1, float p2);

}
