/*
 * Hotfix delegate taking two objects and an int, and returning a List of GameFileVersionConfig.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate System.Collections.Generic.List<GameFileVersionConfig> __Gen_Hotfix_Delegate835(object p0, object p1, int p2);

}
