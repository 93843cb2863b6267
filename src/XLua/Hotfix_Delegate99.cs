/*
 * Hotfix delegate with no object parameter that combines three ints into one int.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate int __Gen_Hotfix_Delegate99(int p0, int p1, int p2);

}
