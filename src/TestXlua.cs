/*
 * On Start, creates a Lua environment and runs a chunk that patches LoginPanel.OnClickCloseNotice
 * to print 'aaa'. It disposes the environment when disabled.
 */
using UnityEngine;
using XLua;

public class TestXlua : MonoBehaviour
{
    LuaEnv luaEnv;

    // Use this for initialization
    void Start ()
    {
        luaEnv = new LuaEnv();

        // "chunk" names this code in Lua error messages; null runs it in the global environment.
        luaEnv.DoString(
          @"xlua.hotfix(CS.LoginPanel,'OnClickCloseNotice',function(self)
print('aaa')
end
)",
          "chunk", null);
    }

    void OnDisable()
    {

        // Start runs only once per component, so after a disable and re-enable luaEnv stays null
        // and the check skips Dispose.
        if (luaEnv != null)
        {
            luaEnv.Dispose();
        }
        luaEnv = null;


    }
}
