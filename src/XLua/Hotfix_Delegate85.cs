/*
 * Hotfix delegate returning a Transform, where float p4 is an out parameter that every
 * implementation must assign.
 */
namespace XLua
{
    using UnityEngine;


    [HotfixDelegateAttribute]
    public delegate Transform __Gen_Hotfix_Delegate85(object p0, float p1, float p2, object p3, out float p4);

}
