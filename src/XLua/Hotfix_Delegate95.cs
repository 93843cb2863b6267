/*
 * Hotfix delegate with no object parameter that maps one int to an int.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate int __Gen_Hotfix_Delegate95(int p0);

}
