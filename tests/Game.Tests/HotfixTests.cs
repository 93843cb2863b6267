using XLua;
using Xunit;

// The Lua hotfix job: a patch text, as HotfixManager hands it over, run by LuaBindingManager.Hotfix.
// pinfo's constructor carries a hotfix field (_c__Hitfix0_ctor) like the other hotfixed classes.
public class HotfixTests
{
    [Fact]
    public void PatchChangesTheMethodAndRemovingItRestoresIt()
    {
        Assert.Equal(0u, new pinfo().max_hp);

        LuaBindingManager.Hotfix(@"
xlua.hotfix(CS.pinfo, '.ctor', function(self)
    self.max_hp = self.exp + 100
end)");
        Assert.Equal(100u, new pinfo().max_hp);

        LuaBindingManager.Hotfix("xlua.hotfix(CS.pinfo, '.ctor', nil)");
        Assert.Equal(0u, new pinfo().max_hp);
    }

    [Fact]
    public void LuaErrorInAPatchReachesTheCallerAsAnException()
    {
        LuaBindingManager.Hotfix("xlua.hotfix(CS.pinfo, '.ctor', function(self) error('no pinfo today') end)");
        try
        {
            LuaException e = Assert.Throws<LuaException>(() => new pinfo());
            Assert.Contains("no pinfo today", e.Message);
        }
        finally
        {
            LuaBindingManager.Hotfix("xlua.hotfix(CS.pinfo, '.ctor', nil)");
        }
        Assert.Equal(0u, new pinfo().max_hp);
    }

    [Fact]
    public void PatchThatFailsIsLoggedAndPatchesNothing()
    {
        // Hotfix catches the LuaException and logs it; the game goes on unpatched.
        LuaBindingManager.Hotfix("xlua.hotfix(CS.pinfo, '.ctor', function(self) self.max_hp = 1 end");
        LuaBindingManager.Hotfix("xlua.hotfix(CS.pinfo, 'NoSuchMethod', function(self) end)");
        Assert.Equal(0u, new pinfo().max_hp);
    }
}
