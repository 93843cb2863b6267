/*
 * Parameterless hotfix delegate that returns a pad_npc.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate pad_npc __Gen_Hotfix_Delegate858();

}
