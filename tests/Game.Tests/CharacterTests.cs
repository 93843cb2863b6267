using System.IO;
using System.Linq;
using NetSocket;
using NetSocket.Request;
using ServerStandIn;
using Xunit;

/// <summary>
/// The role's own screens, as the example script (host/examples/Character.txt) types them against the server stand-in:
/// the script runs once, and each job's test checks that the commands of its part ("# N." and what follows) did what
/// they say (each wait shows what the server computed).
/// </summary>
[Collection("Engine")]
public class CharacterTests : IClassFixture<CharacterTests.Run>, IClassFixture<CharacterTests.SetUpRun>
{
    /// <summary>
    /// One run of the script, against a server stand-in of the test's own, whose state the tests read after it.
    /// </summary>
    public class Run : System.IDisposable
    {
        public readonly GameServerStandIn server = StartServer();
        public readonly ExampleScript script;

        public Run()
        {
            script = new ExampleScript("Character.txt", "--server", server.BaseUrl);
        }

        public void Dispose()
        {
            server.Stop();
        }
    }

    /// <summary>
    /// One run of host/examples/CharacterSetUp.txt against a server of the test's own with the roles it plays: the
    /// account vera, its roles Wolf (a full bag: its two potions, 3 Lucky Tickets, 57 Bronze Swords), Vera (level 2, no
    /// camp, a VIP for 30 days by the test's own call, as no payment is made here, with two Rename Cards) and Tess (level
    /// 50, camp 1, with 6 Manual Fragments, wearing a Panda Cub); the account bert, its role Bert of level 5 (a Mage of
    /// camp 2).
    /// </summary>
    public class SetUpRun : System.IDisposable
    {
        public readonly GameServerStandIn server = StartServer();
        public readonly Role vera;
        public readonly Role tess;
        public readonly ExampleScript script;

        public SetUpRun()
        {
            World world = server.world;
            lock (world)
            {
                world.Register("vera", "secret1");
                Account account = world.Login("vera", "secret1");
                Role wolf;
                world.CreateRole(account, 1, "Wolf", 2, 0, 0, out wolf);
                world.AddItem(wolf, 1003, 3);
                world.AddItem(wolf, 2002, 57);
                world.OpenWarehouse(wolf);
                world.CreateRole(account, 1, "Vera", 1, 1, 0, out vera);
                vera.level = 2;
                world.SetVip(vera, 1, 30);
                world.AddItem(vera, 868, 2);
                world.AddItem(vera, 1008, 7);
                world.AddItem(vera, 1011, 2);
                world.CreateRole(account, 1, "Tess", 1, 0, 1, out tess);
                tess.level = 50;
                world.AddItem(tess, 900, 6);
                world.AddItem(tess, 1003, 1);
                world.GiveExperience(tess, 5, 0);
                world.GiveTitle(tess, 101);
                world.Wear(tess, world.AddItem(tess, 2007, 1).id, new System.Collections.Generic.List<ServerStandIn.BagItem>());
                world.Register("bert", "secret1");
                Role bert;
                world.CreateRole(world.Login("bert", "secret1"), 1, "Bert", 2, 0, 2, out bert);
                bert.level = 5;
            }
            script = new ExampleScript("CharacterSetUp.txt", "--server", server.BaseUrl);
        }

        public void Dispose()
        {
            server.Stop();
        }
    }

    static GameServerStandIn StartServer()
    {
        string root = System.AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "Game.csproj")))
            root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
        return GameServerStandIn.Start(Path.Combine(root, "stubs", "server"));
    }

    readonly Run run;
    readonly SetUpRun setUp;

    public CharacterTests(Run run, SetUpRun setUp)
    {
        this.run = run;
        this.setUp = setUp;
    }

    [Fact]
    public void ASkillIsRaisedForTheGoldOfItsLevelRowsUpToTheRoleLevelThatTheyAsk()
    {
        run.script.Passed(0);
        run.script.Passed(1);
        // Levels 1 and 2 cost the 100 and 200 gold of their rows, of the 1000 a new role has; the Wolf Den of part 9
        // gives 300.
        World world = run.server.world;
        lock (world)
            Assert.Equal(1000u, world.Roles(world.Login("alice", "secret1"), 1)[0].gold);
    }

    [Fact]
    public void ThePetsGoToTipLeadsToTheShopAndTheTreasureScreen()
    {
        setUp.script.Passed(15);
        // The pet screen, opened again from the shop's bound-ingot page, shows without the shop.
        string part = setUp.script.output.Substring(setUp.script.output.IndexOf("> # 15."));
        Assert.DoesNotContain("Pad_OnlineShop/", part.Substring(part.IndexOf("> labels\n"), part.IndexOf("> click UI Root/Camera/Pad_Xunshou/goToTips/btn_treasure") - part.IndexOf("> labels\n")));
    }

    [Fact]
    public void ASkillOfTheNewClassTierIsLearnedForTheGoldOfItsLevelZeroRowAndTakesItsButtonOnTheBar()
    {
        setUp.script.Passed(1);
        // Before it was learned, its button struck nothing down.
        string part = setUp.script.output.Substring(setUp.script.output.IndexOf("> # 1."));
        Assert.DoesNotContain("itemtext", part.Substring(0, part.IndexOf("> click UI Root/Camera/Pad_MainGUI/IconAllBtn_1")));
        // Level 1 is the skill's last row (skils.cxml 302): its panel shows no next level, once learned (the panel's
        // refresh) and opened again from the list (the list's row).
        string learned = part.Substring(part.IndexOf("> wait 300 _skillprefabpanel/CurSkillLevel = Lv.1"));
        Assert.DoesNotContain("NextSkillLevel", learned.Substring(0, learned.IndexOf("> click UI Root/Camera/Pad_Skills/tfLeftList")));
        Assert.DoesNotContain("NextSkillLevel", learned.Substring(0, learned.IndexOf("> click UI Root/Camera/Pad_Skills/closebtn")));
        // The 1000 gold a new role has and the 1000 of the trial mission (mis.cxml 50), less the 500 of the learning (and
        // part 13's 100 of a raise and 200 of the manual).
        lock (setUp.server.world)
            Assert.Equal(1200u, setUp.tess.gold);
    }

    [Fact]
    public void APetGrowsByItsBreederRowsWhileTheRoleHasThePointsTheyAsk()
    {
        run.script.Passed(3);
    }

    [Fact]
    public void APetGrowsPastGradeOneByTheBreedingPointsOfACopysScoreAndItsGradesAwardIsClaimedOnce()
    {
        run.script.Passed(10);
        World world = run.server.world;
        lock (world)
        {
            Role alpha = world.Roles(world.Login("alice", "secret1"), 1)[0];
            // The award (the Young Tiger) given once; the level-6 row's defence (30) over the Warrior's own.
            Assert.Single(alpha.bag, b => b.tpid == 5002);
            Assert.Equal(10 + 2 * (alpha.level - 1) + 30, world.Defence(alpha));
        }
    }

    [Fact]
    public void TheSkillScreensPlusRaisesASkillAndAManualIsLearnedForItsRowsGoldAndItem()
    {
        setUp.script.Passed(13);
        // The upgrade panel and the two go-to tips closed.
        Hidden(setUp.script, "_skillprefabpanel/CurSkillLevel", "Pad_Skills/_skillprefabpanel/btn_close");
        Hidden(setUp.script, "goToTips/ItemName", "Pad_Skills/goToTips/btn_level", "Pad_Skills/goToTips/btn_close");
        Hidden(setUp.script, "goToTips/SkillItemName", "Pad_Skills/rightList2/ShowATTTipPanel/goToTips/btn_close");
        // The skill screen, opened from each of the shop's pages, shows without the shop.
        foreach (string page in new[] { "Pad_OnlineShop/BtnOnVip/lableName = Tess", "Grow_panel/ItemPrefab(Clone)/itemName = [ffffff]Mana Potion", "BndSell_panel/ItemPrefab(Clone)/itemName = [ffffff]Mana Potion" })
            Assert.DoesNotContain("Pad_OnlineShop/", setUp.script.LabelsAfter("wait 300 " + page));
        // The attack manuals' page lists none of the inner-force page's parts, nor the assist manuals' tip panel.
        foreach (string part in new[] { "QiSkillPageCarrName", "QiSkillQexp", "ShowASSTipPanel/" })
            Hidden(setUp.script, part, "Pad_Skills/rightList2/ShowATTTipPanel/goToTips/btn_close");
        // The manual took the Lucky Ticket.
        lock (setUp.server.world)
            Assert.DoesNotContain(setUp.tess.bag, b => b.tpid == 1003);
    }

    [Fact]
    public void TheBagsTitlesPageShowsItsTitlesAndWearsAndTakesOffOneThatTheRoleHas()
    {
        setUp.script.Passed(18);
        // A title that she has not has no wear button; taken off, the take-off button goes; the all-attributes page closed.
        Hidden(setUp.script, "WearBtn", "Pad_Bag/Appellation/_uitable/1");
        Hidden(setUp.script, "TakeOfBtn", "Pad_Bag/Appellation/TakeOfBtn");
        Hidden(setUp.script, "AchiveAllAttList", "Pad_Bag/Appellation/AllAttPage/btn_close");
        // The titles page lists none of the bag's cells; the bag page none of the titles page's parts (her name), nor
        // does the bag's first opening (Character.txt part 25: its Wear and Take off).
        Hidden(setUp.script, "tfBagTtems/", "Pad_Bag/Appellation/AllAttPage/btn_close");
        Hidden(setUp.script, "/RoleName", "Pad_Bag/BtnBag");
        run.script.Passed(25);
        Hidden(run.script, "Pad_Bag/Appellation/", "Pad_MainGUI/bag");
    }

    [Fact]
    public void TheBagTabBringsTheBagPageBackFromAnotherTab()
    {
        run.script.Passed(23);
        // The attribute panel hidden, and its rows with it.
        Hidden(run.script, "Pad_Bag/goAttributePanel/", "Pad_Bag/BtnBag");
        Hidden(run.script, "goRoleAtt/", "Pad_Bag/BtnBag");
    }

    [Fact]
    public void TheBatchUseUsesTheCountChosenAndTheChestGivesThePackChosen()
    {
        setUp.script.Passed(19);
        Hidden(setUp.script, "ToolBatchUse/labNum", "ToolTipsManager/ToolBatchUse/btn_close");
        Hidden(setUp.script, "useRndItem/ItemName", "ToolTipsManager/useRndItem/btn_close");
        lock (setUp.server.world)
            Assert.Single(setUp.vera.bag, b => b.tpid == 1011);
    }

    [Fact]
    public void ThePetScreensPreviewShowsTheNextGradeAndItsTipsOpenAndClose()
    {
        run.script.Passed(14);
        Hidden(run.script, "nextmodelpanel", "Pad_Xunshou/nextmodel/Modelpos2/btn_left", "Pad_Xunshou/nextmodel/btn_close");
        Hidden(run.script, "goToTips/ItemName", "Pad_Xunshou/goToTips/btn_atk", "Pad_Xunshou/goToTips/btn_close");
    }

    [Fact]
    public void TheBagsSalePagePutsUpAndSellsThePiecesOfItsPickAndItsMarketShowsTheVipGoods()
    {
        setUp.script.Passed(12);
        // 30 of the 57 Bronze Swords sold, 40 gold each.
        lock (setUp.server.world)
        {
            Role wolf = setUp.server.world.Roles(setUp.server.world.Login("vera", "secret1"), 1).Single(r => r.name == "Wolf");
            Assert.Equal(27, wolf.bag.Count(b => b.tpid == 2002));
            Assert.Equal(1000u + 30 * 40, wolf.gold);
        }
    }

    [Fact]
    public void AStackGoesIntoTheOpenWarehouseAndTheTakeAllButtonBringsItBack()
    {
        setUp.script.Passed(20);
        string after = setUp.script.output.Substring(setUp.script.output.IndexOf("> click UI Root/Camera/Pad_Bag/Warehouse/btn_getall"));
        Assert.DoesNotContain("tfWareHouseTtems/templateBg(Clone)/LabelCount", after.Substring(0, after.IndexOf("> # 21.")));
    }

    [Fact]
    public void TheWarehousesSortButtonListsItsStacksByItem()
    {
        setUp.script.Passed(21);
        // The Mana Potions (3) put in first, then the Healing Potions (5); sorted by item, the Healing Potions come first.
        lock (setUp.server.world)
            Assert.DoesNotContain(setUp.server.world.RoleNamed(1, "Wolf").bag, b => b.tpid == 1001 || b.tpid == 1002);
        string part = setUp.script.output.Substring(setUp.script.output.IndexOf("> # 21."));
        int sort = part.IndexOf("> click UI Root/Camera/Pad_Bag/Warehouse/btn_sort");
        Assert.Equal(new[] { "3", "5" }, WarehouseCounts(part.Substring(0, sort)));
        Assert.Equal(new[] { "5", "3" }, WarehouseCounts(part.Substring(sort)));
    }

    static string[] WarehouseCounts(string text)
    {
        return System.Text.RegularExpressions.Regex.Matches(text, @"tfWareHouseTtems/templateBg\(Clone\)/LabelCount = (\d+)").Select(m => m.Groups[1].Value).ToArray();
    }

    [Fact]
    public void TheWarehousesEntryItemSoldOnItsButtonOpensTheWarehouseWhenUsed()
    {
        run.script.Passed(22);
        // The key's 20 ingots paid, the key used up.
        World world = run.server.world;
        lock (world)
            Assert.Equal((25u - 20, false), world.Roles(world.Login("alice", "secret1"), 1).Select(r => (r.yb, r.bag.Any(b => b.tpid == 870))).Single());
    }

    [Fact]
    public void ThePetBesideTheRoleInTheBagShowsTheWornPiecesTip()
    {
        setUp.script.Passed(23);
    }

    [Fact]
    public void AManualsSkillShowsItsTipWithItsNameAndWhatItDoes()
    {
        setUp.script.Passed(24);
    }

    [Fact]
    public void TheInnerForceTabAfterTheAssistManualsTabShowsItsPageAlone()
    {
        setUp.script.Passed(26);
        // The assist manuals' page, its tip panel with it, hidden.
        Hidden(setUp.script, "ShowASSTipPanel/", "Pad_Skills/LeftTog1");
    }

    /// <summary>
    /// The labels that the script listed after each click (on UI Root/Camera/PATH; its "labels" before the next click)
    /// do not show the label.
    /// </summary>
    static void Hidden(ExampleScript script, string label, params string[] clicks)
    {
        foreach (string path in clicks)
        {
            string click = "> click UI Root/Camera/" + path + "\n";
            string after = script.output.Substring(script.output.IndexOf(click) + click.Length);
            Assert.DoesNotContain(label, after.Substring(0, after.IndexOf("> click")));
        }
    }

    [Fact]
    public void TheSkillBarsSkillsHaveTheirIconsFromTheSkillTable()
    {
        run.script.Passed(1);
        // InitialSkillBtn returns early, with this error, for a skill whose row has no icon.
        Assert.DoesNotMatch("GetSkillIconName  = 10[01]", run.script.log);
    }

    [Fact]
    public void ABagFullToItsRoomIsListedAsTheWorldIsEntered()
    {
        setUp.script.Passed(11);
    }

    [Fact]
    public void ABagReplyLongerThanAnRpcHeaderTellsComesThroughTheFramesWhole()
    {
        // 60 pieces with four gem slots each, as the stand-in sends them: over the 8191 bytes of a 13-bit length.
        itemInfo bag = new itemInfo { maxi = 60, eqp = Enumerable.Range(1, 60).Select(i => new EquipInfo { id = (uint)i, tpid = 2002, cnt = 1,
            index = i, stn = Enumerable.Range(0, 4).Select(h => new StoneInfo { idx = (uint)h, is_active = new Cross.Variant(h == 0) }).ToList()
        }).ToList() };
        byte[] frame = new s2c_get_items_res { info = bag }.writebyte();
        byte[] body = null;
        Assert.Equal(frame.Length, Connection.SplitFrames(frame, frame.Length, (first, b) => body = b));
        BitsArray bits = new BitsArray();
        bits.set_byte_ary(body.Skip(1).ToArray());
        itemInfo got = ((s2c_get_items_res)new s2c_get_items_res().readbyte(bits)).info;
        Assert.Equal(Enumerable.Range(1, 60), got.eqp.Select(e => e.index));
        Assert.All(got.eqp, e => Assert.Equal(4, e.stn.Count));
    }

    [Fact]
    public void AVipRoleSeesTheDaysUntilItsVipEnds()
    {
        setUp.script.Passed(10);
    }

    [Fact]
    public void ARoleOfLevelTwoWithoutACampIsGivenOneThatTheServerKeepsAndTheNameLineShows()
    {
        setUp.script.Passed(7);
        uint camp;
        lock (setUp.server.world)
            camp = setUp.vera.camp;
        Assert.InRange(camp, 1u, 2u);
        string shown = setUp.script.output.Split('\n').First(l => l.Contains("Lable_Name = 2 Lv O") || l.Contains("Lable_Name = 2 Lv C"));
        Assert.EndsWith(camp == 1 ? "Order" : "Chaos", shown.Trim());
    }

    [Fact]
    public void ARoleOfLevelFiftyChangesClassOnceItsTrialMissionIsHandedIn()
    {
        setUp.script.Passed(4);
        lock (setUp.server.world)
            Assert.Equal(1u, setUp.tess.carrlvl);
    }

    [Fact]
    public void ManualFragmentsAreExchangedForAManualByItsMergeRowWhileThereAreEnough()
    {
        setUp.script.Passed(2);
        lock (setUp.server.world)
        {
            Assert.Equal(1u, setUp.tess.bag.Single(b => b.tpid == 900).cnt);
            Assert.Equal(1u, setUp.tess.bag.Single(b => b.tpid == 902).cnt);
        }
        // The exchange's notice (chat channel 6 with no target) goes out to all, not refused.
        Assert.DoesNotContain("chat: refused a line on channel 6", setUp.script.log);
    }

    [Fact]
    public void TheManualExchangesHelpButtonShowsItsHelp()
    {
        setUp.script.Passed(17);
    }

    [Fact]
    public void ACutsceneMapPlaysItsCutsceneToItsEndAndTheRoleGoesBackToTheVillage()
    {
        run.script.Passed(8);
    }

    [Fact]
    public void TheCampsGuideAfterACutsceneOpensTheCampScreenWhoseChoiceTheServerKeeps()
    {
        run.script.Passed(7);
        // The screen closed with the choice: its countdown's time past, no label of it is shown and no second pick went.
        string shown = run.script.output.Substring(run.script.output.IndexOf("> labels"));
        Assert.DoesNotContain("Pad_ChoseCamp/", shown.Substring(0, shown.IndexOf("\n> #")));
        // The two pictures' asks (Order, then Chaos) and the sure button's, none of the countdown's.
        var asked = System.Text.RegularExpressions.Regex.Matches(run.script.log, "Game_Chose_Camp_(\\d)");
        Assert.Equal(new[] { "1", "2", "1" }, asked.Select(m => m.Groups[1].Value));
        World world = run.server.world;
        lock (world)
            Assert.Equal(1u, world.Roles(world.Login("alice", "secret1"), 1)[0].camp);
    }

    [Fact]
    public void RenamingIsForVipRolesOnly()
    {
        run.script.Passed(5);
    }

    [Fact]
    public void AVipRoleIsRenamedForARenameCardOnceItsNameIsNotTaken()
    {
        setUp.script.Passed(5);
        lock (setUp.server.world)
        {
            Assert.Equal("Delta", setUp.vera.name);
            Assert.DoesNotContain(setUp.vera.bag, b => b.tpid == 868);
        }
    }

    [Fact]
    public void TheCharacterScreensSoundStillLoadingAsTheWorldIsEnteredIsDroppedWithoutAnError()
    {
        // Entering the world clears the character screen's sounds (ClearAllPersistSound) while the chosen role's may load.
        Assert.DoesNotContain("at Audio.AManager_Sound._PlayPeristSoundWithName", setUp.script.log);
        Assert.DoesNotContain("at Audio.AManager_Sound._PlayPeristSoundWithName", run.script.log);
    }

    [Fact]
    public void TheRankingsOfferAnotherPlayersInfoThatTheServerGivesFromHisRole()
    {
        setUp.script.Passed(6);
    }

    [Fact]
    public void TheClassIsNamedForARoleWithoutACampAndForOneOfCampTwo()
    {
        run.script.Passed(25);
        setUp.script.Passed(25);
    }

    [Fact]
    public void TheAttributePageShowsTheAttackThatTheServerComputesAndFollowsALevelUp()
    {
        run.script.Passed(9);
        World world = run.server.world;
        lock (world)
            Assert.Equal(2u, world.Roles(world.Login("alice", "secret1"), 1)[0].level);
    }

    [Fact]
    public void ThePetScreensAwardPlaceSaysThatNoPetIsToBeClaimed()
    {
        run.script.Passed(24);
    }

    [Fact]
    public void TheRoleBuilderGoesWithTheRoleSceneAtASecondEntryAsAtTheFirst()
    {
        run.script.Passed(27);
        string part = run.script.output.Substring(run.script.output.IndexOf("> # 27."));
        Assert.DoesNotContain("UI Root(charbuilder)", part.Substring(part.LastIndexOf("> labels")));
    }

    [Fact]
    public void TheLockedFourthSkillButtonsTipOpensOnItsLockAndItsCloseButtonHidesIt()
    {
        // The first close finds the tip shown; only the second finds nothing.
        string close = "click UI Root/Camera/Pad_MainGUI/playerskillusec/skillbutton4/skillLock/TipPanel/btn_close";
        Assert.Equal(new[] { close + " -> click: nothing shown at " + close.Substring(6) }, run.script.failures[26]);
    }

    [Fact]
    public void TheMountButtonTellsARoleBelowLevel29ThatMountsOpenThere()
    {
        run.script.Passed(16);
    }

    [Fact]
    public void AWornPieceAddsItsBaseAttackAndTakenOffNoLonger()
    {
        World world = run.server.world;
        lock (world)
        {
            world.Register("carl", "secret1");
            world.CreateRole(world.Login("carl", "secret1"), 1, "Carl", 1, 0, 0, out Role carl);
            uint bare = world.Attack(carl);
            ServerStandIn.BagItem blade = world.AddItem(carl, 2004, 1);
            Assert.Equal(World.OK, world.Wear(carl, blade.id, new System.Collections.Generic.List<ServerStandIn.BagItem>()));
            Assert.Equal(bare + 500, world.Attack(carl));
            Assert.Equal(World.OK, world.TakeOff(carl, blade.id));
            Assert.Equal(bare, world.Attack(carl));
        }
    }

    /// <summary>
    /// A skill's equipment and gem bonus (the skill info's eqp_add_skill_lvl and stone_add_skill_lvl) is added once to
    /// its learned level however often the list is refreshed: level 3 with +1 and +2 reads 6 each time and stays 3.
    /// </summary>
    [Fact]
    public void ASkillsEquipmentAndGemBonusIsAddedOnceAtEveryRefresh()
    {
        SkillData skills = new SkillData();
        skills.set_skill_list(new s2c_get_skill_info_res
        {
            skills = new System.Collections.Generic.List<skillsInfo> { new skillsInfo { skid = 101, sklvl = 3 } },
            eqp_add_skill_lvl = new System.Collections.Generic.List<eqp_add_skill_lvl> { new eqp_add_skill_lvl { skid = 101, sklvl = 1 } },
            stone_add_skill_lvl = new System.Collections.Generic.List<stone_add_skill_lvl> { new stone_add_skill_lvl { skid = 101, sklvl = 2 } }
        });
        for (int i = 0; i < 3; i++)
        {
            Assert.Equal(6u, skills.get_all_skill_list()[101].sklvl);
            skills.RefreshSkillListAndSkillBtn();
        }
        Assert.Equal(3u, skills.get_skill_list()[101].sklvl);
    }
}
