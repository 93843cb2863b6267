/*
 * Hotfix delegate taking an object and a uint, and returning an s2c_arena from NetSocket.Request.
 */
namespace XLua
{
    using NetSocket.Request;


    [HotfixDelegateAttribute]
    public delegate s2c_arena __Gen_Hotfix_Delegate929(object p0, uint p1);

}
