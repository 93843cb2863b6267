using System;
using System.Reflection;
using XLua;
using Xunit;

// The Lua hotfix job: a patch text, as HotfixManager hands it over, run by LuaBindingManager.Hotfix.
// The patched methods are static state that the game's other classes reach: run with the engine's tests.
[Collection("Engine")]
public class HotfixTests
{
    [Fact]
    public void PatchChangesWhatTheMethodReturnsAndRemovingItRestoresIt()
    {
        cfg_item_item item = new cfg_item_item { id = 7 };
        Assert.Equal(7, item.GetInt("id"));

        LuaBindingManager.Hotfix(@"
xlua.hotfix(CS.cfg_item_item, 'GetInt', function(self, key)
    return self.id * 10 + #key
end)");
        Delegate patch = (Delegate)typeof(cfg_item_item).GetField("__Hotfix0_GetInt", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        Assert.IsType<DelegateBridge>(patch.Target);   // bound on the generated bridge method int(object, object)
        Assert.Equal(72, item.GetInt("id"));

        LuaBindingManager.Hotfix("xlua.hotfix(CS.cfg_item_item, 'GetInt', nil)");
        Assert.Equal(7, item.GetInt("id"));
    }

    [Fact]
    public void LuaErrorInAPatchReachesTheCallerAsAnException()
    {
        // bool(object) has no generated bridge method: the delegate is built on DelegateBridge.Call.
        LuaBindingManager.Hotfix("xlua.hotfix(CS.ABInfo, 'IsDestroy', function(self) error('no bundle today') end)");
        try
        {
            LuaException e = Assert.Throws<LuaException>(() => new ABInfo().IsDestroy());
            Assert.Contains("no bundle today", e.Message);
        }
        finally
        {
            LuaBindingManager.Hotfix("xlua.hotfix(CS.ABInfo, 'IsDestroy', nil)");
        }
        Assert.False(new ABInfo().IsDestroy());
    }
}
