/*
 * Hotfix delegate taking an object, two ints and a Vector3, and returning an IEnumerator.
 */
namespace XLua
{
    using System.Collections;
    using UnityEngine;


    [HotfixDelegateAttribute]
    public delegate IEnumerator __Gen_Hotfix_Delegate832(object p0, int p1, int p2, Vector3 p3);

}
