/*
 * Parameterless hotfix delegate that returns a pad_fcm.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate pad_fcm __Gen_Hotfix_Delegate866();

}
