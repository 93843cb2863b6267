/*
 * Hotfix delegate taking an object, a float and another object, and returning a Transform.
 */
namespace XLua
{
    using UnityEngine;


    [HotfixDelegateAttribute]
    public delegate Transform __Gen_Hotfix_Delegate87(object p0, float p1, object p2);

}
