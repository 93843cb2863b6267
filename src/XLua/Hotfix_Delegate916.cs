/*
 * Hotfix delegate that takes one object and returns a List of msg_achives.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<msg_achives> __Gen_Hotfix_Delegate916(object p0);

}
