/*
 * Declares an xLua hotfix delegate type taking two objects and a Vector2, and returning nothing.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate662(object p0, object p1, UnityEngine.Vector2 p2);

}
