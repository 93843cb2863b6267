using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>
/// The equipment jobs, as the example script (host/examples/Equipment.txt) types them against the server stand-in: the
/// script runs once, and each job's test checks that the commands of its part ("# N." and what follows) did what they
/// say; so does host/examples/EquipmentSetUp.txt, the jobs of a role of a higher level.
/// </summary>
[Collection("Engine")]
public class EquipmentTests : IClassFixture<EquipmentTests.Run>, IClassFixture<EquipmentTests.SetUpRun>
{
    /// <summary>
    /// Fixture for host/examples/Equipment.txt, built through the base constructor with no extra
    /// arguments. xUnit creates it once for the class, so every test that calls run.Passed reads
    /// the same single run.
    /// </summary>
    public class Run : ExampleScript
    {
        public Run() : base("Equipment.txt")
        {
        }
    }

    /// <summary>
    /// One run of host/examples/EquipmentSetUp.txt against a server of the test's own with the role it plays: the account
    /// nora, its role Nora of level 10 with 150 nobility points and 1600 gold, who wears an Iron Sword of +13 and carries a x5
    /// forge stone, three Lucky Tickets and a Bronze Sword of +13 in a bag filled to its 60 slots (with bound Mana Potions); and host/examples/EquipmentBreak.txt with the account titus, its role Titus of level 100 and rank 40
    /// with 600 nobility points and 300 soul points, who wears a Dragon Blade of soul level 12 and carries five Lucky
    /// Tickets, two Jade Charms, two Shield Essences, a Spirit Collar, two Spirit Stones, three Cloak Silk and four Wing
    /// Feathers, her wing and magic weapon at their first grade's last level, full.
    /// </summary>
    public class SetUpRun : IDisposable
    {
        /// <summary>
        /// Kept so that Dispose can stop the server, and so that a test can read titus back from
        /// its world after breakScript has run.
        /// </summary>
        public readonly ServerStandIn.GameServerStandIn server;
        /// <summary>
        /// script plays nora's jobs (EquipmentSetUp.txt) and breakScript plays titus's
        /// (EquipmentBreak.txt). Both scripts are pointed at this one server and so share its
        /// world.
        /// </summary>
        public readonly ExampleScript script, breakScript;

        /// <summary>
        /// Both roles are finished before either script object is created, so their levels, points
        /// and items are already in place when the scripts are built.
        /// </summary>
        public SetUpRun()
        {
            server = ServerStandIn.GameServerStandIn.Start(Path.Combine(ConfigTests.RepoRoot(), "stubs", "server"));
            ServerStandIn.World world = server.world;
            // The world object serves as the monitor for this whole setup block. A later test
            // takes the same lock before it reads titus's feathers.
            lock (world)
            {
                world.Register("nora", "secret1");
                ServerStandIn.Role nora;
                // Login's result goes straight into CreateRole, and the new role comes back
                // through the out parameter. The fields set after this replace the new role's
                // defaults.
                world.CreateRole(world.Login("nora", "secret1"), 1, "Nora", 1, 0, 0, out nora);
                nora.level = 10;
                nora.nobpt = 150;
                // equip[0] is the piece a new role wears. Level 13 is where Strengthen refuses and
                // SuperForge starts accepting, as the legend forge rules test shows.
                nora.equip[0].flvl = 13;
                nora.gold = 1600;
                world.AddItem(nora, ServerStandIn.World.BOOST_X5, 1);
                world.AddItem(nora, 1003, 3);
                world.AddItem(nora, 2002, 1).flvl = 13;
                // Adds one bound 1002 at a time until AddItem returns null, which fills every free
                // slot. A full bag is what part 4's refused compose needs.
                while (world.AddItem(nora, 1002, 1, true) != null)
                {
                }
                world.Register("titus", "secret2");
                ServerStandIn.Role titus;
                world.CreateRole(world.Login("titus", "secret2"), 1, "Titus", 1, 0, 0, out titus);
                // Level 100 with rank 40 is the pair at which the limit-break rules test first
                // lets RaiseBreak through. The 300 soul points equal the 100 and 200 that two
                // awaken rows take in the awaken rules test.
                titus.level = 100;
                titus.noblv = 40;
                titus.nobpt = 600;
                titus.fhpt = 300;
                world.AddItem(titus, 1003, 5);
                world.AddItem(titus, 1004, 2);
                world.AddItem(titus, 1007, 2);
                world.AddItem(titus, 2005, 1);
                world.AddItem(titus, 551, 2);
                world.AddItem(titus, 304, 3);
                ServerStandIn.BagItem blade = world.AddItem(titus, 2004, 1);
                // Soul level 12 is what Awaken asks before it accepts a piece. The blade is then
                // worn, and the list of pieces taken off is thrown away.
                blade.fh = 12;
                world.Wear(titus, blade.id, new List<ServerStandIn.BagItem>());
                foreach (string kind in new[] { "wing", "magic" })
                    titus.feathers[kind] = new ServerStandIn.World.Feather { line = 1, lvl = 2, exp = 30 };
                world.AddItem(titus, 1005, 4);
            }
            // Each script gets the server's address through --server. They are created after the
            // lock is released.
            script = new ExampleScript("EquipmentSetUp.txt", "--server", server.BaseUrl);
            breakScript = new ExampleScript("EquipmentBreak.txt", "--server", server.BaseUrl);
        }

        /// <summary>
        /// Runs after every test of the class is done, because the fixture lives for the whole
        /// class.
        /// </summary>
        public void Dispose()
        {
            server.Stop();
        }
    }

    /// <summary>
    /// xUnit injects the same two fixture instances into each test, so the tests only read results
    /// of runs that have already been made.
    /// </summary>
    readonly Run run;
    readonly SetUpRun setUp;

    public EquipmentTests(Run run, SetUpRun setUp)
    {
        this.run = run;
        this.setUp = setUp;
    }

    [Fact]
    public void TheBagsTipTakesOffAndWearsAPiece()
    {
        // Part 0 and part 1 of Equipment.txt both belong to the bag tip's take-off and wear job,
        // so both must pass.
        run.Passed(0);
        run.Passed(1);
    }

    [Fact]
    public void TheForgeStrengthensTheWornPieceForTheGoldOfEachLevel()
    {
        run.Passed(2);
    }

    [Fact]
    public void TheForgeInlaysAGemInTheWornPieceAndTakesItOff()
    {
        run.Passed(4);
    }

    [Fact]
    public void TheForgeTransfersTheWornPiecesLevelToACarriedOne()
    {
        run.Passed(5);
    }

    [Fact]
    public void TheComposeScreenShowsEachComposesAnswerAndATwoFoldComposeMakesTwoRubies()
    {
        run.Passed(6);
    }

    [Fact]
    public void TheForgeEnchantsTheWornPieceAndTakesTheEnchantOff()
    {
        run.Passed(7);
    }

    [Fact]
    public void TheMainScreensRedPointCheckReadsTheSoloBossEntryAndTheTeamDungeonsLevels()
    {
        // Output text such as "at DatabaseClientGeneral.NewSingleBossData()" would be a frame of
        // an exception's stack trace in the log, so these checks require that neither method
        // appeared in one during the run.
        Assert.DoesNotContain("at DatabaseClientGeneral.NewSingleBossData()", run.log);
        Assert.DoesNotContain("at Pad_CopyMap.InitNeedLvl", run.log);
    }

    [Fact]
    public void TheBagsTipDecomposesAManualIntoItsItems()
    {
        run.Passed(3);
    }

    [Fact]
    public void TheForgeRaisesACarriedPiecesSoulAndRecoversIt()
    {
        run.Passed(8);
    }

    [Fact]
    public void TheForgeOpensAGemSlotForItsBoundIngotsAndThenRefuses()
    {
        run.Passed(9);
    }

    [Fact]
    public void TheForgesSlotPageStrengthensTheWeaponSlotUpToTheRolesLevel()
    {
        run.Passed(10);
    }

    [Fact]
    public void TheWingsScreenRaisesTheWingAndTheMagicWeaponForAFeather()
    {
        run.Passed(11);
    }

    [Fact]
    public void TheShieldScreenSpendsEssencesForPointsThatRaiseItsLevel()
    {
        run.Passed(12);
    }

    [Fact]
    public void TheCornerNoticeOffersANewBetterPieceAndItsButtonWearsIt()
    {
        run.Passed(13);
        // Besides passing part 13, the run's log must hold no stack-trace frame from the corner
        // notice or from the bag item's bindings.
        Assert.DoesNotContain("at UIToolRightBottonTip.", run.log);
        Assert.DoesNotContain("at GuiBagItem.InitAllBinding", run.log);
    }

    [Fact]
    public void TheCornerNoticeUsesTheChosenCountOfANewStackOnTheBatchList()
    {
        run.Passed(14);
    }

    [Fact]
    public void TheCornerNoticesTransferMovesACarriedPiecesLevelToTheBetterNewPieceAndWearsIt()
    {
        run.Passed(15);
    }

    [Fact]
    public void TheWingsScreenWearsTheWingsLookAndShowsItWornWhenOpenedAgain()
    {
        run.Passed(16);
    }

    [Fact]
    public void TheWingsScreensGuardTabRaisesTheGuardForAFeather()
    {
        run.Passed(17);
    }

    [Fact]
    public void TheGuardsSecondAndThirdRaisesFillItsLastLevel()
    {
        run.Passed(18);
    }

    [Fact]
    public void TheMagicWeaponsPageShowsItsTitleAndCaptionsAndWearsItsLook()
    {
        run.Passed(19);
    }

    [Fact]
    public void TheWingsRaiseWithNoFeatherIsRefusedWithItsTextAndTheGuardCaptionsItsLevelNeed()
    {
        run.Passed(20);
    }

    [Fact]
    public void TheForgesGemTipTakeAllBuyHelpAndCloseButtonsDoWhatTheySay()
    {
        PassedAndClosed(run, 21, "/goToTips/", "/Pad_Forge/");
    }

    [Fact]
    public void TheComposeScreensBoostToggleShowsTheBoostedRateAndItsPickerAndScreenClose()
    {
        PassedAndClosed(run, 22, "/goDialogPanel/", "/Pad_Compose/");
    }

    [Fact]
    public void TheShieldBarOpensTheShieldScreenWhoseHelpGetMoreAndCloseButtonsWork()
    {
        PassedAndClosed(run, 23, "/Pad_Sheild/");
    }

    [Fact]
    public void TheForgesListTitlesShowOneListAndItsSoulItemAndMaterialSourceShow()
    {
        // Part 24 prints two listings, and the first must not show the first list's tween while
        // the second must not show the other's. The loop below then checks the listing after the
        // bag click, which is the soul page.
        PassedAndClosed(run, 24, "/TweenGo1/", "/TweenGo2/");
        // The soul page lists no part of another page: the inlay's, the enchant's, the recovery's, the strengthen's.
        foreach (string part in new[] { "/labOperate = ", "/labLevelFrom = ", "/PanelAttachedBtnlab = ", "/labReSoulOwn = ", "/labStrenCoinNum = " })
            Assert.DoesNotContain(part, run.LabelsAfter("click UI Root/Camera/Pad_Forge/bag"));
    }

    [Fact]
    public void TheComposeScreensRecipeRowShowsItsRecipeAndClosesThePicker()
    {
        PassedAndClosed(run, 25, "/goDialogPanel/");
    }

    [Fact]
    public void TheForgesChainButtonsShowTheWornPiecesTotalsAgainstTheTiersAsTheyChange()
    {
        PassedAndClosed(run, 26, "/ToollinkbagTip/");
    }

    /// <summary>
    /// The group's opening ends in its handler with the group, the first row's toggle in its own with the row's name and
    /// toggle, the material's link and buy with the row's cell: each finds its method by the parameters' values.
    /// </summary>
    [Fact]
    public void TheComposeScreensGroupOpensAndItsMaterialsLinkAndBuyShowTheirTips()
    {
        run.Passed(27);
        // A frame of EventDelegate.Execute in the log would mean a handler call failed on the way
        // in. Its absence shows each handler was matched by its parameters' values.
        Assert.DoesNotContain("at EventDelegate.Execute", run.log);
    }

    /// <summary>
    /// The part's commands all did what they say, and each of its "labels" commands in turn listed no label under the
    /// place named for it (a screen, a page or a tip that the part closed or turned away from).
    /// </summary>
    static void PassedAndClosed(ExampleScript script, int part, params string[] closed)
    {
        script.Passed(part);
        // Keeps the output from this part's own heading "> # N." on; the text before it, from
        // earlier parts, is dropped.
        string text = script.output.Substring(script.output.IndexOf("> # " + part + "."));
        // end is -1 when no "> # N+1." heading follows, as when N is the script's last part, and
        // then the whole tail is kept.
        int end = text.IndexOf("> # " + (part + 1) + ".");
        // Splitting on "> labels\n" and skipping the first piece leaves one piece per labels
        // command in order, each cut at the next "\n> " prompt so that only its listing remains.
        // For example, part 21 yields two listings, matched in turn with "/goToTips/" and
        // "/Pad_Forge/".
        string[] listed = (end < 0 ? text : text.Substring(0, end)).Split("> labels\n").Skip(1).Select(l => l.Substring(0, l.IndexOf("\n> "))).ToArray();
        // The count check makes the call fail when the part prints more or fewer listings than
        // places named, so each name lines up with its own listing.
        Assert.Equal(closed.Length, listed.Length);
        for (int i = 0; i < closed.Length; i++)
            Assert.DoesNotContain(closed[i], listed[i]);
    }

    [Fact]
    public void TheNobilityScreenRaisesALevelTenRoleOneRankForItsPoints()
    {
        // These read nora's run (script), not the Equipment.txt run, so their part numbers count
        // within EquipmentSetUp.txt.
        setUp.script.Passed(0);
        setUp.script.Passed(1);
    }

    [Fact]
    public void TheLegendForgeForgesAPlusThirteenPieceForItsRowsGoldAndExperience()
    {
        setUp.script.Passed(2);
    }

    [Fact]
    public void TheNobilitySkillsAndPreviewTabsShowTheRanksSkillAndTitansFromTheTable()
    {
        setUp.script.Passed(3);
    }

    [Fact]
    public void AComposeWithAFullBagIsRefusedWithTheReason()
    {
        setUp.script.Passed(4);
    }

    [Fact]
    public void TheLegendForgesBoostStoneIsTakenForFiveTimesTheExperience()
    {
        setUp.script.Passed(5);
    }

    [Fact]
    public void TheNobilityScreensSkillSlotPreviewWayBackBuyHelpAndCloseButtonsWork()
    {
        PassedAndClosed(setUp.script, 6, "/PreviewList/", "/Pad_wuxun/");
    }

    [Fact]
    public void TheLegendForgesConfirmTicksCaptionsAndEffectPreviewDoWhatTheySay()
    {
        // Part 7 prints four listings; "/CheckBoxTips/" appears twice because the confirm tip is
        // checked as closed after each of its two uses.
        PassedAndClosed(setUp.script, 7, "/CheckBoxTips/", "/CheckBoxTips/", "/effGo/", "/Pad_SuperForge/");
    }

    [Fact]
    public void TheLegendForgesMaterialsPlusShowsWhereItIsGot()
    {
        setUp.script.Passed(8);
    }

    [Fact]
    public void TheLegendForgesListTitlesShowOneListAndItsChainButtonsTheTotals()
    {
        PassedAndClosed(setUp.script, 9, "/TweenGo1/", "/TweenGo2/");
    }

    [Fact]
    public void TheLimitBreaksWayInRuleBuyAndLowerTabsTurnItsPages()
    {
        // Part 1 of titus's script prints four listings, and "/BrokenPreview/" is named twice,
        // once for each listing in which it must be gone.
        PassedAndClosed(setUp.breakScript, 1, "/WuxunBroken/", "/BrokenPreview/", "/BrokenSkill/", "/BrokenPreview/");
        // The limit break's skills page lists neither the rank tab's parts nor its own raise page's.
        foreach (string part in new[] { "/NeedLvl = ", "/AttParent/", "/UplvlNeedGold = ", "/FirstCanBreaklabl = " })
            Assert.DoesNotContain(part, setUp.breakScript.LabelsAfter("WuxunBroken/SkillBtn"));
    }

    [Fact]
    public void TheNobilityScreenClosedOnItsLimitBreakTabOpensAgainOnItsRankPageAlone()
    {
        // Parts may be checked in any order, because each call cuts its own part out of the
        // finished output.
        PassedAndClosed(setUp.breakScript, 15, "/WuxunBroken/", "/Taitan/");
    }

    [Fact]
    public void TheCloakExchangesTabsShowItsWardrobeSuitsAndPointsShop()
    {
        PassedAndClosed(setUp.breakScript, 9, "/ClassicParent/");
        // The log must name the left tab's handler, which shows that the click reached it.
        Assert.Contains("Click_Pad_CloakConvert_LeftChangeTog", setUp.breakScript.log);
    }

    /// <summary>
    /// The rage button's lasting icon after a rise (nobility_skill) and after the limit break (nobility_break_skill): each
    /// row names its titan's rage skill, whose icon the skills table holds.
    /// </summary>
    [Fact]
    public void TheRageButtonFindsTheTitansSkillIconAfterARiseAndTheLimitBreak()
    {
        // Neither run's log may mention GetSkillIconName. The rise happens in nora's script and
        // the limit break in titus's, so both logs are checked.
        Assert.DoesNotContain("GetSkillIconName", setUp.script.log);
        Assert.DoesNotContain("GetSkillIconName", setUp.breakScript.log);
    }

    [Fact]
    public void TheLimitBreakFillsItsFiveAttributesAndBreaksForTheRowsCosts()
    {
        // After part 2 passes, the listing that follows the 300 wait is checked below for the
        // raise's and the break's cost captions.
        setUp.breakScript.Passed(2);
        // Broken, the page shows its highest grade: neither the raise's costs nor the break's.
        foreach (string part in new[] { "/UplvlNeedGold = ", "/UpGradeNeedPt = " })
            Assert.DoesNotContain(part, setUp.breakScript.LabelsAfter("wait 300 Titan of the Limit"));
    }

    [Fact]
    public void TheLegendForgesAwakenTakesItsRowsCostAndShowsTheNextLevel()
    {
        setUp.breakScript.Passed(3);
    }

    [Fact]
    public void TheIronShieldTabSpendsItsTablesCostForPoints()
    {
        setUp.breakScript.Passed(4);
    }

    [Fact]
    public void TheForgesPetPageTransfersAStageForItsEntrysCost()
    {
        setUp.breakScript.Passed(5);
    }

    [Fact]
    public void TheCloakExchangeComposesItsRowsCloakForItsSilk()
    {
        setUp.breakScript.Passed(6);
    }

    [Fact]
    public void TheCloakScreenActivatesTheCloakAndRaisesItForEachLevelsItems()
    {
        setUp.breakScript.Passed(7);
    }

    [Fact]
    public void TheServersRefusalOfASlotStrengthenForWantOfGoldShowsItsText()
    {
        setUp.breakScript.Passed(8);
    }

    [Fact]
    public void TheLegendForgesAwakenPageShowsItsSoulItemInTheShopsTip()
    {
        PassedAndClosed(setUp.breakScript, 10, "/awakenName = ", "/progressNum = ");
    }

    [Fact]
    public void TheLegendForgesAwakenMaterialsUseBuyAndGetAndItsAwakenChainShowTheBladesLevel()
    {
        setUp.breakScript.Passed(11);
    }

    [Fact]
    public void TheWingsGradeUpFailsOnceForItsLuckAndThenGivesTheWingItsSecondGrade()
    {
        setUp.breakScript.Passed(12);
    }

    [Fact]
    public void TheMagicWeaponsGradeUpGivesItItsSecondGradeOnItsSecondTry()
    {
        setUp.breakScript.Passed(13);
    }

    [Fact]
    public void TheWingsIngotsToggleRaisesItForIngotsInPlaceOfTheFeatherUntilTooFewAndOffRefuses()
    {
        setUp.breakScript.Passed(14);
        // Takes the same lock as the setup so that titus is read as one consistent state after
        // part 14.
        lock (setUp.server.world)
        {
            ServerStandIn.Role titus = setUp.server.world.RoleNamed(1, "Titus");
            Assert.Equal((2u, 1u, 0u, 5u), (titus.feathers["wing"].line, titus.feathers["wing"].lvl, titus.feathers["wing"].auto, titus.yb));
        }
    }

    /// <summary>
    /// The wings screen's raise asks each requirement of its row: a role of level 5 meets a last "level min 1" but not
    /// a first "level min 10", and may not raise; at level 10 it may.
    /// </summary>
    [Fact]
    public void AWingRaiseAsksEachRequirementOfItsRowNotTheLastAlone()
    {
        // characterInfo is static, so it is saved here and restored in finally; later tests then
        // see the role they would have had.
        RoleInfo role = PlayerManager.characterInfo;
        try
        {
            // Both rows ask for level: the first asks at least 10 and the second at least 1. A
            // role of level 5 passes only the second, so a check of the last row alone would
            // wrongly allow the raise.
            List<WingAttchk> attchk = new List<WingAttchk> { new WingAttchk { name = "level", condition = "min", value = 10 }, new WingAttchk { name = "level", condition = "min", value = 1 } };
            WingRequirements wing = new UnityEngine.GameObject("Wing").AddComponent<WingRequirements>();
            PlayerManager.characterInfo = new RoleInfo { level = 5 };
            Assert.False(wing.LevelCanUp(attchk));
            PlayerManager.characterInfo.level = 10;
            Assert.True(wing.LevelCanUp(attchk));
        }
        finally
        {
            PlayerManager.characterInfo = role;
        }
    }

    /// <summary>
    /// Exists only to make GodWingBase's GetLevelCanUp callable from the test.
    /// </summary>
    class WingRequirements : GodWingBase
    {
        public bool LevelCanUp(List<WingAttchk> attchk)
        {
            return GetLevelCanUp(attchk);
        }
    }
}

namespace ServerStandIn
{
    /// <summary>
    /// The server stand-in's equipment rules that the jobs rest on, on a new role of its shipped settings and tables.
    /// </summary>
    public class EquipmentRulesTests
    {
        /// <summary>
        /// xUnit builds this class anew for each test, so every test gets its own world and a new
        /// role Alpha. Filling the bag or changing gold in one test never reaches another.
        /// </summary>
        readonly World world;
        readonly Role role;
        readonly Settings settings;
        readonly string tables;

        public EquipmentRulesTests()
        {
            string root = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Game.csproj")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            string folder = Path.Combine(root, "stubs", "server");
            settings = Settings.Load(Path.Combine(folder, "data", "settings.json"));
            // settings.tables is relative to the stubs/server folder. The full path is kept
            // because one test copies every file from it.
            tables = Path.GetFullPath(Path.Combine(folder, settings.tables));
            world = new World(settings, tables);
            world.Register("alice", "secret1");
            world.CreateRole(world.Login("alice", "secret1"), 1, "Alpha", 1, 0, 0, out role);
        }

        [Fact]
        public void TheChainTotalsCountTheWornPiecesAndTheirGemsLevelsNotACarriedPiece()
        {
            role.equip[0].flvl = 4;
            world.AddItem(role, 2002, 1).flvl = 13;
            BagItem ruby = world.AddItem(role, 1101, 1);
            Assert.Equal(World.OK, world.Embed(role, role.equip[0].id, ruby.id, 0));
            // Expected {4, 1, 0, 0}: the worn piece's level 4 and its ruby count, while the
            // carried +13 bronze adds nothing.
            Assert.Equal(new uint[] { 4, 1, 0, 0 }, world.ChainTotals(role));
        }

        [Fact]
        public void APieceInAFullSlotSendsTheWornOneToItsPlaceInTheBag()
        {
            BagItem sword = world.AddItem(role, 2001, 1);
            BagItem worn = role.equip[0];
            List<BagItem> off = new List<BagItem>();
            // The role's one slot is already taken, so wearing 2001 pushes the old piece out. The
            // old piece is returned in off and is still found in the bag, at the index sword had.
            Assert.Equal(World.OK, world.Wear(role, sword.id, off));
            Assert.Equal(new[] { sword }, role.equip);
            Assert.Equal(new[] { worn }, off);
            Assert.Same(worn, world.Find(role, worn.id));
            Assert.Equal(sword.index, worn.index);
        }

        [Fact]
        public void WhatIsNotAPieceOrNotWornIsRefusedAndAFullBagKeepsThePieceOn()
        {
            BagItem potion = role.bag[0];
            Assert.Equal(World.ERR_REFUSED, world.Wear(role, potion.id, new List<BagItem>()));
            Assert.Equal(World.ERR_REFUSED, world.TakeOff(role, potion.id));
            // Fills the bag with 1001 until AddItem returns null. Taking the worn piece off then
            // has nowhere to go, so the call is refused and equip still holds it.
            while (world.AddItem(role, 1001, 1) != null)
            {
            }
            Assert.Equal(World.ERR_BAG_FULL, world.TakeOff(role, role.equip[0].id));
            Assert.Single(role.equip);
        }

        [Fact]
        public void StrengthenTakesTheNextLevelsGoldAndStopsAtTooLittleGoldOrTheLastLevel()
        {
            BagItem sword = role.equip[0];
            role.gold = 250;
            // Strengthen returns the gold it took. With 250 gold the first level costs 100,
            // leaving 150, and that is too little for the second level, which returns ERR_NO_GOLD
            // without changing flvl.
            Assert.Equal(100, world.Strengthen(role, sword.id, new List<BagItem>()));
            Assert.Equal(World.ERR_NO_GOLD, world.Strengthen(role, sword.id, new List<BagItem>()));
            Assert.Equal(1u, sword.flvl);
            Assert.Equal(150u, role.gold);
            Assert.Equal(World.ERR_REFUSED, world.Strengthen(role, role.bag[0].id, new List<BagItem>()));
            role.gold = 100000;
            // At flvl 13 even ample gold is refused, because 13 is the last level Strengthen
            // raises to.
            sword.flvl = 13;
            Assert.Equal(World.ERR_REFUSED, world.Strengthen(role, sword.id, new List<BagItem>()));
        }

        [Fact]
        public void AStrengthenLevelThatNamesMaterialsTakesThemAndIsRefusedWithout()
        {
            BagItem sword = role.equip[0];
            sword.flvl = 4;
            role.gold = 1000;
            List<BagItem> used = new List<BagItem>();
            // From flvl 4 the next level also names items: without 1003 the call is ERR_NO_ITEMS.
            // With two 1003 it takes 500 gold and one of them, leaving 5, 1 and 500.
            Assert.Equal(World.ERR_NO_ITEMS, world.Strengthen(role, sword.id, used));
            BagItem tickets = world.AddItem(role, 1003, 2);
            Assert.Equal(500, world.Strengthen(role, sword.id, used));
            Assert.Equal((5u, 1u, 500u), (sword.flvl, tickets.cnt, role.gold));
        }

        [Fact]
        public void ASlotStrengthenTakesItsBandsGoldBelowTheRolesLevelOnly()
        {
            // Slot 2 is refused outright. Slot 1's first level returns 0, meaning no gold is
            // taken, and its next level is refused while the role is level 1, since the slot may
            // not pass the role's level.
            Assert.Equal(World.ERR_REFUSED, world.StrengthenSlot(role, 2));
            Assert.Equal(0, world.StrengthenSlot(role, 1));
            Assert.Equal(World.ERR_REFUSED, world.StrengthenSlot(role, 1));
            role.level = 5;
            role.gold = 300;
            // At role level 5 the band's level costs 200 of the 300 gold. The next one finds only
            // 100 gold, so slot 1 stays at level 2.
            Assert.Equal(200, world.StrengthenSlot(role, 1));
            Assert.Equal(World.ERR_NO_GOLD, world.StrengthenSlot(role, 1));
            Assert.Equal((2u, 100u), (role.slotLvl[1], role.gold));
        }

        [Fact]
        public void AnEducationComesAtItsLinesFirstLevelAndRisesForEachLevelsItemsUpToTheLast()
        {
            List<BagItem> used = new List<BagItem>();
            Assert.Equal(World.ERR_NO_ITEMS, world.RaiseEducation(role, 1, 1, used));
            Assert.Equal(World.ERR_REFUSED, world.RaiseEducation(role, 1, 2, used));
            world.AddItem(role, 305, 1);
            world.AddItem(role, 304, 2);
            Assert.Equal(World.OK, world.RaiseEducation(role, 1, 1, used));
            Assert.Equal(World.OK, world.RaiseEducation(role, 1, 1, used));
            Assert.Equal(World.ERR_REFUSED, world.RaiseEducation(role, 1, 1, used));
            education cloak = Assert.Single(role.educations);
            Assert.Equal((1u, 1u), (cloak.line, cloak.line_lvl));
            Assert.Equal(1, role.bag.Where(b => b.tpid == 304).Sum(b => b.cnt));
            Assert.DoesNotContain(role.bag, b => b.tpid == 305);
        }

        [Fact]
        public void AWingRaiseTakesItsLevelsItemsForItsExperienceUpToTheLastLevelsNeed()
        {
            List<BagItem> used = new List<BagItem>();
            World.Feather wing = role.feathers["wing"];
            Assert.Equal(World.ERR_REFUSED, world.RaiseFeather(role, "wing", used, out _));
            BagItem feathers = world.AddItem(role, 1005, 10);
            Assert.Equal(0, world.RaiseFeather(role, "wing", used, out _));
            Assert.Equal((1u, 1u, 0u, 9u), (wing.line, wing.lvl, wing.exp, feathers.cnt));
            Assert.Equal(0, world.RaiseFeather(role, "wing", used, out _));
            Assert.Equal((1u, 10u), (wing.lvl, wing.exp));
            // Raises until a call returns non-zero, which is the refusal at the last level's need.
            // That stops with level 2, exp 30 and 4 of the 10 feathers left.
            while (world.RaiseFeather(role, "wing", used, out _) == 0)
            {
            }
            Assert.Equal((2u, 30u, 4u), (wing.lvl, wing.exp, feathers.cnt));
            Assert.Equal(0u, role.feathers["magic"].line);
        }

        [Fact]
        public void AWingRaiseWithItsIngotsToggleOnPaysTheLevelsIngotsForMissingItemsAndIsRefusedWithTooFew()
        {
            World.Feather wing = role.feathers["wing"];
            wing.line = 2;
            role.yb = 30;
            Assert.Equal(World.ERR_REFUSED, world.RaiseFeather(role, "wing", new List<BagItem>(), out uint yb));
            wing.auto = 1;
            Assert.Equal(0, world.RaiseFeather(role, "wing", new List<BagItem>(), out yb));
            Assert.Equal((20u, 10u, 1u), (yb, role.yb, wing.lvl));
            // The next raise needs 20 ingots again but only 10 remain. It returns ERR_NO_YB with
            // yb still reporting the 20 asked, and exp stays at 0.
            Assert.Equal(World.ERR_NO_YB, world.RaiseFeather(role, "wing", new List<BagItem>(), out yb));
            Assert.Equal((20u, 10u, 0u), (yb, role.yb, wing.exp));
            BagItem feather = world.AddItem(role, 1005, 1);
            // Once a feather is held it is taken first, so yb reports 0 ingots paid and exp rises
            // to 10.
            Assert.Equal(0, world.RaiseFeather(role, "wing", new List<BagItem>(), out yb));
            Assert.Equal((0u, 10u, 0u, 10u), (yb, role.yb, feather.cnt, wing.exp));
        }

        [Fact]
        public void AGradeUpAtTheFullLastLevelTakesItsItemsAndAddsLuckUntilAHundredGivesTheNextGrade()
        {
            World.Feather wing = role.feathers["wing"];
            List<BagItem> used = new List<BagItem>();
            BagItem feathers = world.AddItem(role, 1005, 2);
            wing.line = 1;
            wing.lvl = 2;
            wing.exp = 20;
            // At level 2 with exp 20 the last level is not full, so the grade-up is refused. At
            // exp 30 each try takes one feather and adds 50 luck.
            Assert.Equal(World.ERR_REFUSED, world.UpgradeFeather(role, "wing", used));
            wing.exp = 30;
            Assert.Equal(World.OK, world.UpgradeFeather(role, "wing", used));
            Assert.Equal((1u, 2u, 30u, 50u, 1u), (wing.line, wing.lvl, wing.exp, wing.lucky, feathers.cnt));
            Assert.Equal(World.OK, world.UpgradeFeather(role, "wing", used));
            Assert.Equal((2u, 0u, 0u, 0u, 0u), (wing.line, wing.lvl, wing.exp, wing.lucky, feathers.cnt));
            wing.lvl = 1;
            wing.exp = 20;
            Assert.Equal(World.ERR_REFUSED, world.UpgradeFeather(role, "wing", used));
            role.feathers["magic"] = new World.Feather { line = 1, lvl = 2, exp = 30 };
            // The magic weapon at the same full state has no items for its grade-up, so the check
            // is for items, not for a refusal.
            Assert.Equal(World.ERR_NO_ITEMS, world.UpgradeFeather(role, "magic", used));
        }

        [Fact]
        public void AWingsLookIsWornOnlyOnceItHasTheGradeOfThatLook()
        {
            World.Feather wing = role.feathers["wing"];
            Assert.Equal(World.ERR_REFUSED, world.WearFeather(role, "wing", 501, 1));
            world.AddItem(role, 1005, 1);
            world.RaiseFeather(role, "wing", new List<BagItem>(), out _);
            Assert.Equal(World.ERR_REFUSED, world.WearFeather(role, "wing", 601, 1));
            Assert.Equal(World.OK, world.WearFeather(role, "wing", 501, 1));
            Assert.Equal((501u, 1u), (wing.wear, wing.wearFlag));
            // Flag 0 takes the look off but keeps 501 in wear.
            Assert.Equal(World.OK, world.WearFeather(role, "wing", 501, 0));
            Assert.Equal((501u, 0u), (wing.wear, wing.wearFlag));
        }

        [Fact]
        public void DecomposeTakesOneOfTheStackAndRefusesWhatGivesNothingOrAFullBag()
        {
            BagItem manual = world.AddItem(role, 901, 3);
            List<BagItem> given = new List<BagItem>();
            // One of the three manuals gives two 1003, so the stack drops to 2. The 2 returned
            // matches that count, and a potion gives nothing and is refused.
            Assert.Equal(2, world.Decompose(role, manual.id, given));
            Assert.Equal(new[] { (1003u, 2u) }, given.ConvertAll(g => (g.tpid, g.cnt)));
            Assert.Equal(World.ERR_REFUSED, world.Decompose(role, role.bag[0].id, given));
            while (world.AddItem(role, 1001, 1) != null)
            {
            }
            // A full bag refuses the decompose before the stack is touched, so the count stays at
            // 2.
            Assert.Equal(World.ERR_BAG_FULL, world.Decompose(role, manual.id, given));
            Assert.Equal(2u, manual.cnt);
        }

        [Fact]
        public void AGemGoesOnlyInAnOpenEmptySlotOfItsPosAndComesBackOntoItsStack()
        {
            BagItem sword = role.equip[0];
            BagItem rubies = world.AddItem(role, 1101, 2);
            // A new sword has only slot 0 open, and a non-piece has no slots at all, so Stones
            // returns null for it.
            Assert.Equal(new[] { true, false, false, false }, world.Stones(sword).ConvertAll(s => s.open));
            Assert.Null(world.Stones(rubies));
            // Slot 1 is closed and the potion is not a gem, so both are refused. The first ruby
            // takes slot 0, and a second ruby there is refused because the slot is full.
            Assert.Equal(World.ERR_REFUSED, world.Embed(role, sword.id, rubies.id, 1));
            Assert.Equal(World.ERR_REFUSED, world.Embed(role, sword.id, role.bag[0].id, 0));
            Assert.Equal(World.OK, world.Embed(role, sword.id, rubies.id, 0));
            Assert.Equal(World.ERR_REFUSED, world.Embed(role, sword.id, rubies.id, 0));
            Assert.Equal(1u, rubies.cnt);
            World.Stone set = world.Stones(sword)[0];
            Assert.Equal(1101u, set.tpid);
            // A wrong stone id returns null. The right one returns the very rubies stack the gem
            // came from, now back at 2, and the slot's tpid is reset to 0.
            Assert.Null(world.Unembed(role, sword.id, set.id + 1));
            Assert.Same(rubies, world.Unembed(role, sword.id, set.id));
            Assert.Equal(2u, rubies.cnt);
            Assert.Equal(0u, world.Stones(sword)[0].tpid);
        }

        [Fact]
        public void AClosedSlotOpensForItsRowsBoundIngotsOnce()
        {
            BagItem sword = role.equip[0];
            // Slot 0 is already open and the potion has no slots, so both are refused. Slot 2 asks
            // more bound ingots than the role holds.
            Assert.Equal(World.ERR_REFUSED, world.OpenSlot(role, sword.id, 0));
            Assert.Equal(World.ERR_REFUSED, world.OpenSlot(role, role.bag[0].id, 1));
            Assert.Equal(World.ERR_NO_BNDYB, world.OpenSlot(role, sword.id, 2));
            // Slot 1 returns the 10 bound ingots it took, which empties bndyb, and opening it
            // again is refused.
            Assert.Equal(10, world.OpenSlot(role, sword.id, 1));
            Assert.Equal((0u, true), (role.bndyb, world.Stones(sword)[1].open));
            Assert.Equal(World.ERR_REFUSED, world.OpenSlot(role, sword.id, 1));
        }

        [Fact]
        public void AStarTransferGoesOnlyToAnotherItemOfTheSamePosAndALowerLevel()
        {
            BagItem iron = role.equip[0];
            BagItem bronze = world.AddItem(role, 2002, 1);
            BagItem other = world.AddItem(role, 2001, 1);
            // At flvl 0 there is no level to move, so even the bronze target is refused. At 4 the
            // 2001 and the potion are refused while the bronze takes all four levels.
            Assert.Equal(World.ERR_REFUSED, world.ShiftLevel(role, iron.id, bronze.id));
            iron.flvl = 4;
            Assert.Equal(World.ERR_REFUSED, world.ShiftLevel(role, iron.id, other.id));
            Assert.Equal(World.ERR_REFUSED, world.ShiftLevel(role, iron.id, role.bag[0].id));
            Assert.Equal(World.OK, world.ShiftLevel(role, iron.id, bronze.id));
            Assert.Equal((0u, 4u), (iron.flvl, bronze.flvl));
        }

        [Fact]
        public void AComposeTakesTheGivenStacksOnlyWhenTheyCoverItsRecipe()
        {
            BagItem tickets = world.AddItem(role, 1003, 3);
            List<BagItem> used = new List<BagItem>();
            BagItem made;
            // Recipe 1 wants two 1003. One is too few, potions are the wrong item, and recipe 99
            // does not exist; none of these refusals adds to used.
            Assert.Equal(World.ERR_REFUSED, world.Compose(role, 1, new List<KeyValuePair<uint, uint>> { new KeyValuePair<uint, uint>(tickets.id, 1) }, used, out made));
            Assert.Equal(World.ERR_REFUSED, world.Compose(role, 1, new List<KeyValuePair<uint, uint>> { new KeyValuePair<uint, uint>(role.bag[0].id, 2) }, used, out made));
            Assert.Equal(World.ERR_REFUSED, world.Compose(role, 99, new List<KeyValuePair<uint, uint>> { new KeyValuePair<uint, uint>(tickets.id, 2) }, used, out made));
            Assert.Empty(used);
            // On success only the stack given is reduced, it is listed in used, and a single 1101
            // is made.
            Assert.Equal(World.OK, world.Compose(role, 1, new List<KeyValuePair<uint, uint>> { new KeyValuePair<uint, uint>(tickets.id, 2) }, used, out made));
            Assert.Equal(1u, tickets.cnt);
            Assert.Equal(new[] { tickets }, used);
            Assert.Equal((1101u, 1u), (made.tpid, made.cnt));
        }

        [Fact]
        public void ARecipesPieceAndIngotBoostAreTakenWithItsItems()
        {
            KeyValuePair<uint, uint> ticket = new KeyValuePair<uint, uint>(world.AddItem(role, 1003, 1).id, 1);
            BagItem bronze = world.AddItem(role, 2002, 1);
            KeyValuePair<uint, uint> piece = new KeyValuePair<uint, uint>(bronze.id, 1);
            role.yb = 10;
            List<BagItem> used = new List<BagItem>();
            BagItem made;
            // Recipe 4 needs the ticket and the piece together. Without the piece it is refused,
            // and an ingot boost of 2 is refused as well.
            Assert.Equal(World.ERR_REFUSED, world.Compose(role, 4, new List<KeyValuePair<uint, uint>> { ticket }, used, out made, 1));
            Assert.Equal(World.ERR_REFUSED, world.Compose(role, 4, new List<KeyValuePair<uint, uint>> { ticket, piece }, used, out made, 2));
            // Boost 1 takes the role's 10 ingots, and the bronze piece leaves the bag with the
            // ticket.
            Assert.Equal(World.OK, world.Compose(role, 4, new List<KeyValuePair<uint, uint>> { ticket, piece }, used, out made, 1));
            Assert.Equal((0u, false), (role.yb, role.bag.Contains(bronze)));
        }

        [Fact]
        public void AComposeWithAFullBagIsRefusedUnlessItsCostEmptiesAStack()
        {
            BagItem tickets = world.AddItem(role, 1003, 3);
            // Bag filled with bound 1002. Using two of three tickets leaves the stack in place, so
            // the made gem has no slot and the refusal touches nothing.
            while (world.AddItem(role, 1002, 1, true) != null)
            {
            }
            List<BagItem> used = new List<BagItem>();
            BagItem made;
            List<KeyValuePair<uint, uint>> two = new List<KeyValuePair<uint, uint>> { new KeyValuePair<uint, uint>(tickets.id, 2) };
            Assert.Equal(World.ERR_BAG_FULL, world.Compose(role, 1, two, used, out made));
            Assert.Equal(3u, tickets.cnt);
            // Removing one ticket first means the compose empties the stack, which frees its slot
            // for the 1101.
            world.TakeKind(role, 1003, 1, used);
            Assert.Equal(World.OK, world.Compose(role, 1, two, used, out made));
            Assert.Equal(1101u, made.tpid);
        }

        [Fact]
        public void AwakenAsksSoulLevelTwelveAndItsRowsPointsAndItemsAndStopsAfterTheLastRow()
        {
            BagItem blade = world.AddItem(role, 2004, 1);
            BagItem charms = world.AddItem(role, 1004, 1);
            List<BagItem> used = new List<BagItem>();
            role.fhpt = 250;
            // Before soul level 12 the blade is refused. The first row costs 100 points and one
            // 1004, leaving 150, which is short for the second row's 200.
            Assert.Equal(World.ERR_REFUSED, world.Awaken(role, blade.id, used));
            blade.fh = 12;
            Assert.Equal(100, world.Awaken(role, blade.id, used));
            Assert.Equal(World.ERR_NO_POINTS, world.Awaken(role, blade.id, used));
            role.fhpt = 1000;
            // With points enough the second row still wants a 1004. With one added it returns 200,
            // and a third try is refused after the last row.
            Assert.Equal(World.ERR_NO_ITEMS, world.Awaken(role, blade.id, used));
            world.AddItem(role, 1004, 1);
            Assert.Equal(200, world.Awaken(role, blade.id, used));
            Assert.Equal(World.ERR_REFUSED, world.Awaken(role, blade.id, used));
            Assert.Equal((2u, 800u, 0u), (blade.aw, role.fhpt, charms.cnt));
        }

        [Fact]
        public void APetPiecesTransferTakesItsStagesGoldAndStonesUpToItsLastStage()
        {
            BagItem collar = world.AddItem(role, 2005, 1);
            List<BagItem> used = new List<BagItem>();
            // The worn piece is not a pet piece. The collar without 551 stones is ERR_NO_ITEMS.
            Assert.Equal(World.ERR_REFUSED, world.Transfer(role, role.equip[0].id, used));
            Assert.Equal(World.ERR_NO_ITEMS, world.Transfer(role, collar.id, used));
            BagItem stones = world.AddItem(role, 551, 5);
            role.gold = 400;
            // Stage 1 takes 200 of 400 gold, and stage 2 asks 300 against the 200 left. With 1000
            // gold it passes, leaving 700, and then the last stage refuses.
            Assert.Equal(200, world.Transfer(role, collar.id, used));
            Assert.Equal(World.ERR_NO_GOLD, world.Transfer(role, collar.id, used));
            role.gold = 1000;
            Assert.Equal(300, world.Transfer(role, collar.id, used));
            Assert.Equal(World.ERR_REFUSED, world.Transfer(role, collar.id, used));
            Assert.Equal((2u, 0u, 700u), (collar.tLvl, stones.cnt, role.gold));
        }

        [Fact]
        public void ASoulLevelTakesItsPointsAndItsRecoveryGivesItsLevelsPointsBack()
        {
            BagItem amulet = world.AddItem(role, 2003, 1);
            Assert.Equal(World.ERR_REFUSED, world.RaiseSoul(role, role.equip[0].id));
            Assert.Equal(World.ERR_REFUSED, world.RecoverSoul(role, amulet.id));
            // The amulet's first soul level takes 30 of the new role's points, leaving 20. The
            // second asks more than 20 and is refused.
            Assert.Equal(30, world.RaiseSoul(role, amulet.id));
            Assert.Equal(World.ERR_NO_POINTS, world.RaiseSoul(role, amulet.id));
            Assert.Equal((1u, 20u), (amulet.fh, role.fhpt));
            // Recovery gives back 20 for the level, not the 30 paid, so fhpt rises to 40 and fh
            // returns to 0.
            Assert.Equal(20, world.RecoverSoul(role, amulet.id));
            Assert.Equal((0u, 40u), (amulet.fh, role.fhpt));
            amulet.fh = 3;
            role.fhpt = 1000;
            // At fh 3 even 1000 points are refused, so 3 is the last soul level.
            Assert.Equal(World.ERR_REFUSED, world.RaiseSoul(role, amulet.id));
        }

        [Fact]
        public void ShieldPointsRaiseItsLevelsAndStopFullAtTheLinesLastWhereTheNextLineOpensForItsCostAndLevel()
        {
            List<BagItem> used = new List<BagItem>();
            World.Feather shield = role.shields["pro_shield"];
            Assert.Equal(World.ERR_NO_ITEMS, world.RaiseShield(role, "pro_shield", false, used));
            BagItem essences = world.AddItem(role, 1007, 20);
            Assert.Equal(World.OK, world.RaiseShield(role, "pro_shield", false, used));
            Assert.Equal((1u, 0u, 10u, 19u), (shield.line, shield.lvl, shield.exp, essences.cnt));
            Assert.Equal(World.ERR_REFUSED, world.OpenShieldLine(role, "pro_shield", used));
            // With the flag true the raise takes 6 essences at once and stops at level 2, exp 30.
            Assert.Equal(World.OK, world.RaiseShield(role, "pro_shield", true, used));
            Assert.Equal((2u, 30u, 13u), (shield.lvl, shield.exp, essences.cnt));
            Assert.Equal(World.ERR_REFUSED, world.RaiseShield(role, "pro_shield", false, used));
            Assert.Equal(World.ERR_REFUSED, world.OpenShieldLine(role, "pro_shield", used));
            // The full line still waits on role level. At level 10 the next line opens for two
            // essences, with level 1 and exp 0.
            role.level = 10;
            Assert.Equal(World.OK, world.OpenShieldLine(role, "pro_shield", used));
            Assert.Equal((2u, 1u, 0u, 11u), (shield.line, shield.lvl, shield.exp, essences.cnt));
        }

        [Fact]
        public void ANobilityRankTakesItsPointsOnceTheRoleHasItsLevelUpToTheLastRank()
        {
            role.nobpt = 150;
            // 150 points are not enough while the role is level 1. At level 10 the first rank
            // takes 100 of them, and at level 12 the next rank wants more than 50.
            Assert.Equal(World.ERR_REFUSED, world.RaiseNobility(role));
            role.level = 10;
            Assert.Equal(World.OK, world.RaiseNobility(role));
            Assert.Equal((1u, 50u), (role.noblv, role.nobpt));
            role.level = 12;
            Assert.Equal(World.ERR_NO_POINTS, world.RaiseNobility(role));
            role.noblv = 40;
            role.nobpt = 100000;
            role.level = 200;
            // Rank 40 is the last, and neither points nor level change that.
            Assert.Equal(World.ERR_REFUSED, world.RaiseNobility(role));
        }

        [Fact]
        public void TheLimitBreakOpensAtLevelHundredAndRankFortyAndBreaksOnlyWithItsFiveAttributesFull()
        {
            List<BagItem> used = new List<BagItem>();
            world.AddItem(role, 1003, 6);
            world.AddItem(role, 1004, 1);
            role.noblv = 40;
            role.nobpt = 500;
            Assert.Equal(World.ERR_REFUSED, world.RaiseBreak(role, 1, used));
            role.level = 100;
            // At level 100 each of attributes 1 to 5 costs 100 gold and is refused once filled.
            // BreakLimit waits until all five are full.
            Assert.Equal(100, world.RaiseBreak(role, 1, used));
            Assert.Equal(World.ERR_REFUSED, world.RaiseBreak(role, 1, used));
            Assert.Equal(World.ERR_REFUSED, world.BreakLimit(role, used));
            for (uint nobtp = 2; nobtp <= 5; nobtp++)
                Assert.Equal(100, world.RaiseBreak(role, nobtp, used));
            Assert.Equal(World.OK, world.BreakLimit(role, used));
            // The break resets the first attribute's exp and leaves 0 nobility points and 500
            // gold.
            Assert.Equal((1u, 0u, 0u, 500u), (role.nobBreakLvl, role.nobBreakExp[0], role.nobpt, role.gold));
            Assert.Equal(World.ERR_REFUSED, world.RaiseBreak(role, 1, used));
        }

        [Fact]
        public void ALimitBreakRaiseWhoseRollFailsTakesItsCostAndAddsNoExperience()
        {
            // Copies every table file to a temporary folder and sets the break's rate from 100 to
            // 0 in the copy's general.cxml, so every roll fails in a world built from it.
            string copy = Directory.CreateTempSubdirectory().FullName;
            foreach (string file in Directory.GetFiles(tables))
                File.Copy(file, Path.Combine(copy, Path.GetFileName(file)));
            string general = Path.Combine(copy, "general.cxml");
            File.WriteAllText(general, File.ReadAllText(general).Replace("\"rate\": 100, \"att_all_val\"", "\"rate\": 0, \"att_all_val\""));
            World unlucky = new World(settings, copy);
            Role titus;
            unlucky.Register("titus", "secret2");
            unlucky.CreateRole(unlucky.Login("titus", "secret2"), 1, "Titus", 1, 0, 0, out titus);
            titus.level = 100;
            titus.noblv = 40;
            BagItem tickets = unlucky.AddItem(titus, 1003, 2);
            uint gold = titus.gold;
            Assert.Equal(100, unlucky.RaiseBreak(titus, 1, new List<BagItem>()));
            // The failed roll still took 100 gold and one 1003 ticket, while nobBreakExp[0] stayed
            // at 0.
            Assert.Equal((0u, 1u, gold - 100), (titus.nobBreakExp[0], tickets.cnt, titus.gold));
            Directory.Delete(copy, true);
        }

        [Fact]
        public void TheLegendForgeTakesItsRowsGoldForExperienceFromPlusThirteenOnOnly()
        {
            BagItem sword = role.equip[0];
            List<BagItem> used = new List<BagItem>();
            Assert.Equal(World.ERR_REFUSED, world.SuperForge(role, sword.id, 0, used));
            sword.flvl = 13;
            role.gold = 600;
            Assert.Equal(World.ERR_REFUSED, world.Strengthen(role, sword.id, used));
            // At 13 plain strengthening is refused. SuperForge takes 500 gold for exp 10, with
            // level 13 needing 20, so the second paid forge reaches 14 with exp 0.
            Assert.Equal(500, world.SuperForge(role, sword.id, 0, used));
            Assert.Equal((13u, 10u), (sword.flvl, sword.flvlExp));
            Assert.Equal(World.ERR_NO_GOLD, world.SuperForge(role, sword.id, 0, used));
            role.gold = 500;
            Assert.Equal(500, world.SuperForge(role, sword.id, 0, used));
            Assert.Equal((14u, 0u, 0u), (sword.flvl, sword.flvlExp, role.gold));
        }

        [Fact]
        public void ABoostStoneIsTakenForTenTimesTheExperienceThatRaisesAsManyLevelsAsItReaches()
        {
            BagItem sword = role.equip[0];
            List<BagItem> used = new List<BagItem>();
            sword.flvl = 13;
            role.gold = 1000;
            // Without the BOOST_X10 stone the call fails before any gold is taken.
            Assert.Equal(World.ERR_NO_ITEMS, world.SuperForge(role, sword.id, (int)World.BOOST_X10, used));
            Assert.Equal(1000u, role.gold);
            BagItem stone = world.AddItem(role, World.BOOST_X10, 1);
            // With the stone the forge gives 100 exp for 500 gold, which raises three levels to 16
            // with 10 exp left. The stone is spent and listed in used.
            Assert.Equal(500, world.SuperForge(role, sword.id, (int)World.BOOST_X10, used));
            Assert.Equal((16u, 10u, 0u), (sword.flvl, sword.flvlExp, stone.cnt));
            Assert.Equal(new[] { stone }, used);
        }
    }
}
