/*
 * Hotfix delegate with no object parameter that maps one float to a float.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate float __Gen_Hotfix_Delegate94(float p0);

}
