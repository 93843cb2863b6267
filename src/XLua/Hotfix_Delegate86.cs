/*
 * Hotfix delegate that takes two objects and returns a Transform.
 */
namespace XLua
{
    using UnityEngine;


    [HotfixDelegateAttribute]
    public delegate Transform __Gen_Hotfix_Delegate86(object p0, object p1);

}
