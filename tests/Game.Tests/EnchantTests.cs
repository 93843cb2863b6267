using System.Collections.Generic;
using ServerStandIn;
using Xunit;

/// <summary>
/// The forge's enchant rules (its script part, Equipment.txt part 7, is checked in EquipmentTests).
/// </summary>
public class EnchantTests
{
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
        // Once three 1006 stones are held, the first enchant costs no gold. The second costs 200
        // gold and one stone, so 199 gold is refused, and 200 gold returns 200 and leaves 0 gold
        // and 0 stones.
        Assert.Equal(200, world.Enchant(role, sword.id, used));
        Assert.Equal((2u, 1u, 0u), (sword.attLvl, stones.cnt, role.gold));
        Assert.Equal(World.ERR_REFUSED, world.Disenchant(role, sword.id, used));
        world.AddItem(role, World.ENCHANT_REMOVER, 1);
        Assert.Equal(World.OK, world.Disenchant(role, sword.id, used));
        Assert.Equal((0u, 0u), (sword.attId, sword.attLvl));
        Assert.Equal(World.ERR_REFUSED, world.Disenchant(role, sword.id, used));
    }
}
