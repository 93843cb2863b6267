/*
 * Hotfix delegate returning an IEnumerator; unlike 909, p4 is an object and p5 to p7 are floats.
 */
namespace XLua
{
    using System.Collections;


    [HotfixDelegateAttribute]
    public delegate IEnumerator __Gen_Hotfix_Delegate910(object p0, object p1, int p2, float p3, object p4, float p5, float p6, float p7, bool p8, bool p9);

}
