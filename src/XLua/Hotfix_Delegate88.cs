/*
 * Hotfix delegate returning a Transform, where float p3 is passed by ref, so any change made by
 * the callee reaches the caller.
 */
namespace XLua
{
    using UnityEngine;


    [HotfixDelegateAttribute]
    public delegate Transform __Gen_Hotfix_Delegate88(object p0, float p1, object p2, ref float p3);

}
