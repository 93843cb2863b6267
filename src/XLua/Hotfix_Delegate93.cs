/*
 * Hotfix delegate with no object parameter that combines two floats into one float.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate float __Gen_Hotfix_Delegate93(float p0, float p1);

}
