/*
 * Void hotfix delegate that takes two objects and a PopTipMsgType value.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate959(object p0, object p1, PopTipMsgType p2);

}
