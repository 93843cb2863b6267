using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using NetSocket;
using NetSocket.Request;
using ServerStandIn;
using Xunit;

/// <summary>
/// The combat jobs, as the example script (host/examples/Combat.txt) types them against the server stand-in: the script
/// runs once, at the game's own frame rate (the stand-in's monsters strike and come back in real time), and each job's
/// test checks that the commands of its part did what they say. Then the stand-in's rules that the fights rest on.
/// </summary>
[Collection("Engine")]
public class CombatTests : IClassFixture<CombatTests.Run>
{
    public class Run : ExampleScript
    {
        public Run() : base("Combat.txt", "--frame-pace", "0.0333")
        {
        }
    }

    readonly Run run;

    public CombatTests(Run run)
    {
        this.run = run;
    }

    [Fact]
    public void TheMapsMonstersAppearAsTheRoleEnters()
    {
        run.Passed(1);
    }

    [Fact]
    public void TheSkillBarsAttackKillsTheNearestMonster()
    {
        run.Passed(2);
    }

    [Fact]
    public void TheKillsDropIsPickedUpOntoItsStackInTheBag()
    {
        run.Passed(3);
    }

    [Fact]
    public void AMonstersBlowsKillThePlayerWhoGoesBackToTownFull()
    {
        run.Passed(4);
    }

    [Fact]
    public void AutoBattleKillsForALevel()
    {
        run.Passed(5);
    }

    [Fact]
    public void TheJoystickMovesThePlayerOnTheMiniMap()
    {
        run.Passed(6);
    }

    [Fact]
    public void TheWorldMapChangesTheLineAndTravelsToTheLinkedMap()
    {
        run.Passed(7);
    }

    [Fact]
    public void ThePkListSetsTheStateTheMainScreenShows()
    {
        run.Passed(8);
    }

    [Fact]
    public void GetStrongerScoresTheRole()
    {
        run.Passed(9);
    }

    [Fact]
    public void AJoystickStepOntoAPortalTakesTheRoleBesideTheOtherMapsPortalBack()
    {
        run.Passed(10);
    }

    [Fact]
    public void AHealingPotionRestoresHp()
    {
        run.Passed(11);
    }

    [Fact]
    public void TheWorldMapsIdleHuntingTabListsTheWorldDrops()
    {
        run.Passed(12);
    }

    [Fact]
    public void AReviveHereTakesTheRevivalCharmAndWithoutOneItsBuyIsRefusedWithoutIngots()
    {
        run.Passed(13);
    }

    /// <summary>
    /// At the death tip, without a Revival Charm or the ingots for one, the charm's buy asks to recharge: the question's
    /// Cancel closes it, and the death tip stays.
    /// </summary>
    [Fact]
    public void TheRechargeQuestionsCancelLeavesTheDeathTip()
    {
        run.Passed(14);
        string shown = run.LabelsAfter("ToolDialogTip/quxiao");
        Assert.DoesNotContain("ToolDialogTip/", shown);
        Assert.Contains("ToolDeathTip/deathLabTex = Killed by Boar King", shown);
    }

    /// <summary>
    /// The death tip's links open their screens; its close hides it under the charm's buy tip, which brings it back as
    /// the buy fails.
    /// </summary>
    [Fact]
    public void TheDeathTipsLinksOpenTheirScreensAndItsCloseHidesIt()
    {
        run.Passed(15);
        string shown = run.LabelsAfter("ToolDeathTip/closeBtn");
        Assert.DoesNotContain("ToolDeathTip/", shown);
        Assert.Contains("ToolTipShop/ItemName = Revival Charm", shown);
    }

    [Fact]
    public void GetStrongersCloseButtonClosesIt()
    {
        run.Passed(16);
        Assert.DoesNotContain("Pad_GetStronger/", run.LabelsAfter("Pad_GetStronger/btn_close"));
    }

    [Fact]
    public void TheWorldMapsArrowsDropRowsGoAndCloseButtonWork()
    {
        run.Passed(17);
        Assert.DoesNotContain("mapPanel/", run.LabelsAfter("mapPanel/btn_close"));
        Assert.DoesNotContain("at mapPanel.", run.log);
    }

    /// <summary>
    /// A monster and a remote player reported while the world map shows the current map are marked in its map panel, as
    /// its other markers, at their map x and z times the scale, wherever the panel sits.
    /// </summary>
    [Fact]
    public void TheWorldMapMarksMonstersAndRemotePlayersWithinItsMapPanel()
    {
        UnityEngine.EngineHost.Reset();
        try
        {
            new UnityEngine.GameObject("MapManager").AddComponent<MapManager>();
            MiniMap mini = new UnityEngine.GameObject("MiniMap").AddComponent<MiniMap>();
            mini.MonsterIcon = new UnityEngine.GameObject("monster").AddComponent<UISprite>();
            mini.RemoteIcon = new UnityEngine.GameObject("remote").AddComponent<UISprite>();
            UnityEngine.GameObject pad = new UnityEngine.GameObject("mapPanel");
            pad.SetActive(false);
            mapPanel map = pad.AddComponent<mapPanel>();
            map.minimapPanel = new UnityEngine.GameObject("minimapPanel");
            map.minimapPanel.transform.localPosition = new UnityEngine.Vector3(100f, 50f, 0f);
            typeof(mapPanel).GetField("Scale", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(map, 0.5f);
            map.UpdateMonsterPos(1, new UnityEngine.Vector3(40f, 7f, 20f));
            map.UpdateRemoterPos(2, new UnityEngine.Vector3(60f, 7f, 80f));
            Assert.Equal(new UnityEngine.Vector3(20f, 10f, 0f), map.minimapPanel.transform.GetChild(0).localPosition);
            Assert.Equal(new UnityEngine.Vector3(30f, 40f, 0f), map.minimapPanel.transform.GetChild(1).localPosition);
        }
        finally
        {
            UnityEngine.EngineHost.Reset();
        }
    }

    [Fact]
    public void ThePkButtonRefusesBelowLevelFifty()
    {
        run.Passed(18);
    }

    [Fact]
    public void TheExperienceBonusPanelOpensAndCloses()
    {
        run.Passed(19);
        Assert.DoesNotContain("_experience/_bg/", run.LabelsAfter("_experience/_bg/btn_close"));
    }

    /// <summary>
    /// The system screen's line chooser closes on its OK; the display level's toggle reaches the game's show settings.
    /// </summary>
    [Fact]
    public void TheSystemScreensLineChooserAndDisplayLevelWork()
    {
        run.Passed(20);
        string shown = run.LabelsAfter("PanelChose/btn_sure");
        Assert.DoesNotContain("lineword", shown);
        // On the auto-fight page, none of the system page's captions.
        Assert.DoesNotContain("SystemLabs_", shown);
        Assert.Contains("ShowLevel----3", run.log);
        Assert.DoesNotContain("at pad_system.", run.log);
    }

    /// <summary>
    /// The system screen's close is refused while its line chooser is open, whose own close closes it; the screen's close
    /// then closes the screen.
    /// </summary>
    [Fact]
    public void TheSystemScreensTabsSlidersBuysAndClosesWork()
    {
        run.Passed(21);
        string chooserClosed = run.LabelsAfter("PanelChose/btn_close");
        Assert.Contains("Pad_System/lineText", chooserClosed);
        Assert.DoesNotContain("lineword", chooserClosed);
        Assert.DoesNotContain("Pad_System/", run.LabelsAfter("PanelOffLine/SetOptionBtn"));
    }

    /// <summary>
    /// The world map's auto-fight kills at the shown map's place until the idle-hunting row's Go now takes the player to
    /// the drop's place, where it fights no more.
    /// </summary>
    [Fact]
    public void TheWorldMapsAutoFightIsStoppedByGoNow()
    {
        run.Passed(22);
        string map = run.LabelsAfter("nChoseLine/btn_close");
        Assert.DoesNotContain("lineword", map);
        // On the map's tab, none of the idle-hunting tab's rows.
        Assert.DoesNotContain("WorldTrusteeshipCtr(Clone)/", map);
        string after = run.LabelsAfter("btn_gonow");
        Assert.Contains("Lable_Exp = 46%", after);
        Assert.Contains("mapPos = 16,19", after);
    }

    [Fact]
    public void TheExperienceBlessingsGoOpensTheEvents()
    {
        run.Passed(23);
    }

    /// <summary>
    /// A language picked starts the game again: English, which ships, back into the world; Chinese stops at the update, as
    /// its database does not ship.
    /// </summary>
    [Fact]
    public void ALanguagePickedStartsTheGameAgain()
    {
        run.Passed(24);
        Assert.Contains("database_cn.unity3d", run.log);
    }

    /// <summary>
    /// The system screen's check boxes keep what they set: sound and music, off, stay off through a role change (no click
    /// sound or map music between the display levels picked before and after it) until their boxes, made anew off, turn
    /// them on; the potions' pick follows its box (the script's bag counts).
    /// </summary>
    [Fact]
    public void TheSystemScreensCheckBoxesKeepTheirSettingsThroughARoleChange()
    {
        run.Passed(25);
        int off = run.log.IndexOf("ShowLevel----1"), on = run.log.IndexOf("ShowLevel----0");
        string silent = run.log.Substring(off, on - off), after = run.log.Substring(on);
        Assert.DoesNotContain("Music plays", silent);
        Assert.DoesNotContain("jm_ty_1 plays", silent);
        Assert.Contains("Music plays", after);
        Assert.Contains("jm_ty_1 plays", after);
    }

    [Fact]
    public void ThePkListsTeamAndClanSayWhyWithoutATeamOrAClan()
    {
        run.Passed(26);
        Assert.Contains("pkstateclone = [FF4141FF]All", run.LabelsAfter("Pk_StateObj = Clan"));
    }

    /// <summary>
    /// The Revival Charm bought on the auto-fight page right after the entry, before the main screen's first red-point
    /// check has loaded the shop's lists: the buy's daily counts (OnlineShop.SetRedPoint) load them, no exception.
    /// </summary>
    [Fact]
    public void ARevivalCharmBoughtOnTheAutoFightPageAtOnceLogsNoException()
    {
        run.Passed(27);
        Assert.DoesNotContain("at OnlineShop.SetRedPoint", run.log);
    }

    [Fact]
    public void TheAutoFightPagesHpBoxUsesAPotionBelowTheSetHp()
    {
        run.Passed(28);
    }

    /// <summary>
    /// The Boar King, a world boss, opened the main screen's damage ranking as it was struck: its show button lists the
    /// role's damage, and only then is its hide button there to fold it.
    /// </summary>
    [Fact]
    public void TheBossDamageRankingListsTheRolesDamage()
    {
        run.Passed(29);
    }

    /// <summary>
    /// The Boar King's killing blow, shown a moment after the kill has flagged it dead, reaches its health: its bar and
    /// its damage ranking go from the main screen.
    /// </summary>
    [Fact]
    public void TheBossBarAndItsRankingGoWithTheKilledBoss()
    {
        run.Passed(30);
        string shown = run.LabelsAfter("wait 60 Lable_FramLevel = 3");
        Assert.DoesNotContain("Pad_MainGUI/Boss", shown);
        Assert.DoesNotContain("bossHurtRank/", shown);
    }

    /// <summary>
    /// A potion's state shows in the main screen's buff row while it lasts: its icon's tip names it with
    /// its seconds left (of its 30), also after the role enters the world again; the row's button, hiding it and showing
    /// it refreshed, takes the tip away.
    /// </summary>
    [Fact]
    public void APotionsStateShowsItsIconAndTipWhileItLasts()
    {
        run.Passed(31);
        Assert.DoesNotContain("ToolBuffTip/", run.LabelsAfter("Pad_MainGUI/buffCount"));
        Assert.Matches("BuffStr = Healing\\\\nTime left: [1-3]?[0-9] s", run.output);
    }

    /// <summary>
    /// A potion's state ends after a new entry into the world with no fight: its end reaches the new
    /// entry's client, not the closed connection's, and the buff row's count goes to 0.
    /// </summary>
    [Fact]
    public void APotionsStateEndsAfterANewEntryWithoutAFight()
    {
        run.Passed(32);
    }

    /// <summary>
    /// A line on the world channel shows in the main screen's chat box, which hides with its lines 30 s on.
    /// </summary>
    [Fact]
    public void TheChatBoxsLineGoesWithTheBoxThirtySecondsOn()
    {
        run.Passed(33);
        Assert.DoesNotContain("template_chat(Clone)", run.LabelsAfter("frames 960"));
    }

    /// <summary>
    /// The start finds the stand-in's resource version (not the error path of a missing file), the world's boss graves
    /// read their model row once the tables are there (BossGraveManager woke before they loaded), and the general
    /// table's solo-boss entry is read as its row class holds it.
    /// </summary>
    [Fact]
    public void TheStartReadsTheVersionFileAndTheBossGraveAndSoloBossRowsWithoutErrors()
    {
        Assert.Contains("GET /assetbundles_android/version.txt 200", run.log);
        Assert.DoesNotContain("BossGraveManager", run.output);
        Assert.DoesNotContain("instClassName= selfboss_old", run.output + run.log);
    }

    /// <summary>
    /// The rage button of a role below the first nobility level shows its class's rage skill locked: the nobility table
    /// has no row for level 0, so it asks the skill of the class's id (DatabaseGeneral.GetNobilityRageByPinfo), whose
    /// icon the skills table holds.
    /// </summary>
    [Fact]
    public void TheRageButtonFindsItsLockedSkillsIcon()
    {
        Assert.DoesNotContain("GetSkillIconName", run.log);
    }

    static World NewWorld()
    {
        string folder = Path.Combine(ConfigTests.RepoRoot(), "stubs", "server");
        Settings settings = Settings.Load(Path.Combine(folder, "data", "settings.json"));
        return new World(settings, Path.GetFullPath(Path.Combine(folder, settings.tables)));
    }

    [Fact]
    public void ABlowIsTheSkillsRollPlusAttackLessDefenceAndAtLeastOne()
    {
        Random roll = new Random(1);
        Assert.Equal(25u, World.Damage(new SkillConf { dmgMin = 20, dmgMax = 20 }, 10, 5, roll));
        uint dmg = World.Damage(new SkillConf { dmgMin = 20, dmgMax = 30 }, 0, 0, roll);
        Assert.InRange(dmg, 20u, 30u);
        // A monster's plain blow (no skill) at a defence above its attack still hurts.
        Assert.Equal(1u, World.Damage(null, 3, 10, roll));
    }

    [Fact]
    public void TheLevelTableEndsTheRiseAndAClassGrowsWithItsLevel()
    {
        World world = NewWorld();
        Assert.Equal(100, world.LevelExp(1, 1));
        Assert.Equal(0, world.LevelExp(1, 121));
        Role role = new Role { carr = 1, level = 1 };
        uint atk = world.Attack(role), hp = world.MaxHp(role);
        role.level = 3;
        Assert.True(world.Attack(role) > atk && world.MaxHp(role) > hp);
    }

    [Fact]
    public void ADropIsPickedOnceAndNotIntoAFullBag()
    {
        World world = NewWorld();
        Role role = new Role { carr = 1, level = 1, map = 1001 };
        ServerStandIn.Monster wolf = world.Monsters(1001).Find(m => m.mid == 3001);
        Drop drop = world.DropsOf(wolf)[0];
        int res;
        for (uint i = 0; i < world.settings.bagSize; i++)
            world.AddItem(role, 2001, 1);
        Assert.Null(world.Pick(role, drop.dpid, out res));
        Assert.Equal(World.ERR_DROP_FULL, res);
        role.bag.RemoveAt(0);
        ServerStandIn.BagItem item = world.Pick(role, drop.dpid, out res);
        Assert.Equal(World.OK, res);
        Assert.Equal(drop.tpid, item.tpid);
        Assert.Null(world.Pick(role, drop.dpid, out res));
        Assert.Equal(World.ERR_DROP_GONE, res);
    }

    /// <summary>
    /// An item added (a picked drop here) goes onto the bag's stacks of it up to the items table's mul (99 potions),
    /// the rest into a new stack, also into a full bag while a stack has room; a bound one and equipment (mul 1) always
    /// into new ones. The bag's sort pours the stacks of one item, not bound, onto the first of them up to mul.
    /// </summary>
    [Fact]
    public void AnItemGoesOntoItsStacksUpToItsMulAndTheSortMergesThem()
    {
        World world = NewWorld();
        Role role = new Role { carr = 1, level = 1, map = 1001 };
        ServerStandIn.Monster wolf = world.Monsters(1001).Find(m => m.mid == 3001);
        ServerStandIn.BagItem potions = world.AddItem(role, 1001, 98);
        int res;
        Assert.Same(potions, world.Pick(role, world.DropsOf(wolf)[0].dpid, out res));
        Assert.Equal(99u, potions.cnt);
        ServerStandIn.BagItem more = world.AddItem(role, 1001, 3);
        Assert.Equal(new uint[] { 99, 3 }, role.bag.Select(i => i.cnt));
        Assert.True(world.AddItem(role, 1001, 1, true).bnd);
        world.AddItem(role, 2001, 2);
        Assert.Equal(5, role.bag.Count);
        while (role.bag.Count < world.settings.bagSize)
            world.AddItem(role, 2001, 1);
        Assert.Same(more, world.AddItem(role, 1001, 96));
        Assert.Null(world.AddItem(role, 1001, 1));
        role.bag.RemoveAll(i => i.tpid == 2001);
        ServerStandIn.BagItem from, to;
        world.Split(role, potions.id, 40, out from, out to);
        world.Split(role, more.id, 9, out from, out to);
        world.Sort(role);
        Assert.Equal(new uint[] { 99, 99, 1 }, role.bag.Select(i => i.cnt));
        Assert.Equal(new[] { potions.id, more.id }, role.bag.Where(i => !i.bnd).Select(i => i.id));
    }

    /// <summary>
    /// A revive in place (the death tip's "Revive here": c2s_respawn type 1) takes a Revival Charm, the client general
    /// table's "live" item: refused without one, with one the dead role is back full where it fell and the charm is gone.
    /// </summary>
    [Fact]
    public void ARevivalInPlaceTakesARevivalCharmAndIsRefusedWithoutOne()
    {
        GameServerStandIn server = GameServerStandIn.Start(Path.Combine(ConfigTests.RepoRoot(), "stubs", "server"));
        Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        try
        {
            MonsterInfo boar = Receive(TwoPlayersTests.Enter(server, "Gina", socket), new s2c_monster_enter_zone()).monsters.Find(m => m.mid == 3002);
            uint sid;
            lock (server.world)
                sid = server.world.Skills().Where(s => s.Value.carr == 1).Min(s => s.Key);
            socket.Send(new c2s_cast_target_skill { sid = sid, to_iid = boar.iid }.writebyte());
            while (Receive(socket, new s2c_attchange()).hpchange?.die != true)
            {
            }
            socket.Send(new c2s_respawn { itmtp = 1, type = 1 }.writebyte());
            Assert.Equal(World.ERR_REFUSED, Receive(socket, new s2c_err_msg()).res);
            Role gina = server.Online("Gina").Role;
            lock (server.world)
                server.world.AddItem(gina, server.world.ReviveItem(), 1);
            socket.Send(new c2s_respawn { itmtp = 1, type = 1 }.writebyte());
            s2c_player_respawn back = Receive(socket, new s2c_player_respawn());
            lock (server.world)
            {
                Assert.Equal(server.world.MaxHp(gina), back.hp);
                Assert.DoesNotContain(gina.bag, i => i.tpid == server.world.ReviveItem());
            }
        }
        finally
        {
            socket.Dispose();
            server.Stop();
        }
    }

    /// <summary>
    /// The death tip's buy of a Revival Charm (c2s_buy_item in the ingot shop): the items table's 20 ingots are taken and
    /// the charm added; a role short of them is refused, and keeps its ingots.
    /// </summary>
    [Fact]
    public void ARevivalCharmCostsItsIngotsAndIsRefusedWithoutEnough()
    {
        World world = NewWorld();
        Role role = new Role { carr = 1, level = 1, yb = 25 };
        ServerStandIn.BagItem charm;
        Assert.Equal(20, world.Buy(role, World.MKTP_YB, world.ReviveItem(), 1, out charm));
        Assert.Equal(world.ReviveItem(), charm.tpid);
        Assert.Equal(5u, role.yb);
        Assert.Equal(World.ERR_REFUSED, world.Buy(role, World.MKTP_YB, world.ReviveItem(), 1, out charm));
        Assert.Equal(5u, role.yb);
        Assert.Single(role.bag);
    }

    /// <summary>
    /// Two roles on one map, each a client of the game's own messages (as TwoPlayersTests' second client): the one
    /// strikes a monster, and the other is shown the monster's hp fall; the one kills it and picks its drop, and the
    /// other is told that the drop is gone (the pick answer's -822, by which ItemData takes it off the ground).
    /// </summary>
    [Fact]
    public void AnotherRoleOnTheMapSeesTheStruckMonstersHpAndThePickedDropGo()
    {
        GameServerStandIn server = GameServerStandIn.Start(Path.Combine(ConfigTests.RepoRoot(), "stubs", "server"));
        Socket watcher = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        Socket striker = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        try
        {
            MonsterInfo wolf = Receive(TwoPlayersTests.Enter(server, "Cara", watcher), new s2c_monster_enter_zone()).monsters[0];
            Receive(TwoPlayersTests.Enter(server, "Dirk", striker), new s2c_monster_enter_zone());
            uint sid;
            lock (server.world)
                sid = server.world.Skills().Where(s => s.Value.carr == 1).Min(s => s.Key);
            striker.Send(new c2s_cast_target_skill { sid = sid, to_iid = wolf.iid }.writebyte());
            s2c_attchange seen = Receive(watcher, new s2c_attchange());
            Assert.Equal(wolf.iid, seen.iid);
            Assert.True(seen.hpchange.hpadd < 0);
            for (int i = 0; i < 100 && Alive(server, wolf.iid); i++)
            {
                striker.Send(new c2s_cast_target_skill { sid = sid, to_iid = wolf.iid }.writebyte());
                System.Threading.Thread.Sleep(20);
            }
            s2c_item_droped drop = Receive(watcher, new s2c_item_droped());
            striker.Send(new c2s_pick_dpitem { id = drop.dpid }.writebyte());
            s2c_pick_dpitem_res gone = Receive(watcher, new s2c_pick_dpitem_res());
            Assert.Equal(World.ERR_DROP_GONE, gone.res);
            Assert.Equal(drop.dpid, gone.id);
        }
        finally
        {
            watcher.Dispose();
            striker.Dispose();
            server.Stop();
        }
    }

    /// <summary>
    /// The stand-in is one line, line 0 as the world entry tells it (the line changes count so): a change to a line past
    /// it is refused.
    /// </summary>
    [Fact]
    public void ALineThatTheServerLacksIsRefused()
    {
        GameServerStandIn server = GameServerStandIn.Start(Path.Combine(ConfigTests.RepoRoot(), "stubs", "server"));
        Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        try
        {
            Assert.Equal(0u, Receive(TwoPlayersTests.Enter(server, "Erin", socket), new s2c_join_world_res()).line);
            socket.Send(new c2s_change_line { idx = 1 }.writebyte());
            Assert.Equal(World.ERR_REFUSED, Receive(socket, new s2c_err_msg()).res);
        }
        finally
        {
            socket.Dispose();
            server.Stop();
        }
    }

    static bool Alive(GameServerStandIn server, uint iid)
    {
        lock (server.world)
            return server.world.MonsterOf(server.world.settings.newRole.map, iid).hp > 0;
    }

    /// <summary>
    /// The first message of msg's kind that the socket gets (those before it are passed over).
    /// </summary>
    internal static T Receive<T>(Socket socket, T msg) where T : Protocol_base
    {
        byte id = (byte)((ushort)typeof(T).GetField("t_msg_type").GetValue(null) - 50000);
        byte[] buf = new byte[1 << 16];
        int count = 0;
        T got = null;
        while (got == null)
        {
            count += socket.Receive(buf, count, buf.Length - count, SocketFlags.None);
            int used = Connection.SplitFrames(buf, count, (first, body) =>
            {
                if ((first & 0xC0) != 0x40 || body[0] != id || got != null)
                    return;
                BitsArray bits = new BitsArray();
                bits.set_byte_ary(body.Skip(1).ToArray());
                got = (T)msg.readbyte(bits);
            });
            Buffer.BlockCopy(buf, used, buf, 0, count - used);
            count -= used;
        }
        return got;
    }
}
