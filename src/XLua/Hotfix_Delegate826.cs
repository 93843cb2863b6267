/*
 * Void hotfix delegate taking an object, four floats, another object, then a bool.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate826(object p0, float p1, float p2, float p3, float p4, object p5, bool p6);

}
