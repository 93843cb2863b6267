/*
 * Hotfix delegate with no object parameter, taking three ints and a bool and returning an int.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate int __Gen_Hotfix_Delegate97(int p0, int p1, int p2, bool p3);

}
