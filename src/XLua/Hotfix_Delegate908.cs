/*
 * Takes the same thirteen parameters, in the same order, as delegate 907, but returns an
 * IEnumerator instead of nothing.
 */
namespace XLua
{
    using System.Collections;


    [HotfixDelegateAttribute]
    public delegate IEnumerator __Gen_Hotfix_Delegate908(object p0, object p1, int p2, int p3, int p4, int p5, float p6, bool p7, bool p8, object p9, int p10, bool p11, bool p12);

}
