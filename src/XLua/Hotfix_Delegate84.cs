/*
 * Hotfix delegate taking an object, two floats and another object, and returning a Transform.
 */
namespace XLua
{
    using UnityEngine;


    [HotfixDelegateAttribute]
    public delegate Transform __Gen_Hotfix_Delegate84(object p0, float p1, float p2, object p3);

}
