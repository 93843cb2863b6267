using System.Collections.Generic;
using ServerStandIn;
using Xunit;

/// <summary>
/// The forge's enchant (host/examples/Equipment.txt part 7) and the main screen's red-point check, which runs on each
/// bag change and screen close of that script, through to its end.
/// </summary>
[Collection("Engine")]
public class FixesTests : IClassFixture<EquipmentTests.Run>
{
    readonly EquipmentTests.Run run;

    public FixesTests(EquipmentTests.Run run)
    {
        this.run = run;
    }

    [Fact]
    public void TheForgeEnchantsTheWornPieceAndTakesTheEnchantOff()
    {
        run.Passed(7);
    }

    [Fact]
    public void TheMainScreensRedPointCheckReadsTheSoloBossEntry()
    {
        Assert.DoesNotContain("at DatabaseClientGeneral.NewSingleBossData()", run.log);
    }

    [Fact]
    public void TheMainScreensRedPointCheckReadsTheTeamDungeonsLevels()
    {
        Assert.DoesNotContain("at Pad_CopyMap.InitNeedLvl", run.log);
    }

    [Fact]
    public void AnEnchantTakesItsMaterialsAndGoldAndAnEnchantComesOffOnlyForARemover()
    {
        World world = CommerceTests.NewWorld();
        Role role = CommerceTests.NewRole(world, "alice", "Alpha");
        var sword = role.equip[0];
        var used = new List<ServerStandIn.BagItem>();
        Assert.Equal(World.ERR_REFUSED, world.Enchant(role, sword.id, used));
        Assert.Equal(World.ERR_REFUSED, world.Enchant(role, role.bag[0].id, used));
        var stones = world.AddItem(role, 1006, 3);
        Assert.Equal(0, world.Enchant(role, sword.id, used));
        Assert.Equal((1u, 1u, 2u), (sword.attId, sword.attLvl, stones.cnt));
        role.gold = 199;
        Assert.Equal(World.ERR_NO_GOLD, world.Enchant(role, sword.id, used));
        role.gold = 200;
        Assert.Equal(200, world.Enchant(role, sword.id, used));
        Assert.Equal((2u, 1u, 0u), (sword.attLvl, stones.cnt, role.gold));
        Assert.Equal(World.ERR_REFUSED, world.Disenchant(role, sword.id, used));
        world.AddItem(role, World.ENCHANT_REMOVER, 1);
        Assert.Equal(World.OK, world.Disenchant(role, sword.id, used));
        Assert.Equal((0u, 0u), (sword.attId, sword.attLvl));
        Assert.Equal(World.ERR_REFUSED, world.Disenchant(role, sword.id, used));
    }
}
