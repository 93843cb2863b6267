/*
 * Hotfix delegate taking an object, two floats and a LayerMask, and returning a Transform.
 */
namespace XLua
{
    using UnityEngine;


    [HotfixDelegateAttribute]
    public delegate Transform __Gen_Hotfix_Delegate83(object p0, float p1, float p2, LayerMask p3);

}
