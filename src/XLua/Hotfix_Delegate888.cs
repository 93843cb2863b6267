/*
 * Parameterless hotfix delegate that returns a Pad_CrossServiceHall.
 */
namespace XLua
{
    [HotfixDelegateAttribute]
    public delegate Pad_CrossServiceHall __Gen_Hotfix_Delegate888();

}
