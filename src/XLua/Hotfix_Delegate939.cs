/*
 * Hotfix delegate that takes an object and a uint and returns a List of string.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<string> __Gen_Hotfix_Delegate939(object p0, uint p1);

}
