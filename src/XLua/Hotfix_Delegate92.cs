/*
 * Hotfix delegate with no object parameter that maps a Vector3 and a float to a Vector3.
 */
namespace XLua
{
    using UnityEngine;


    [HotfixDelegateAttribute]
    public delegate Vector3 __Gen_Hotfix_Delegate92(Vector3 p0, float p1);

}
