/*
 * Runs Lua source text in one shared XLua environment. Any exception from DoString is logged with
 * its message and not rethrown.
 */
using UnityEngine;
using System;
using XLua;


public class LuaBindingManager
{
    /// <summary>
    /// Created once when the class is initialised and reused by every Hotfix call, so globals set
    /// by one chunk remain for later chunks.
    /// </summary>
    public static LuaEnv luaenv = new LuaEnv();
    public static void Hotfix(string str)
    {
        try
        {
            luaenv.DoString(str, "chunk", null);
        }
        catch (Exception ex)
        {
            Mogo.Util.LoggerHelper.Error("Hotfix error!!" + ex.Message);
        }
    }

}
