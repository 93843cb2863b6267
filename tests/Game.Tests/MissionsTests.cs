using System.Collections.Generic;
using System.Net.Sockets;
using NetSocket.Request;
using ServerStandIn;
using Xunit;

/// <summary>
/// The missions' jobs, as the example script (host/examples/Missions.txt) types them against the server stand-in: the
/// script runs once, and each job's test checks that the commands of its part ("# N." and what follows) did what they
/// say; so does host/examples/MissionsQuiz.txt, the quiz's second round and award for roles that have answered before,
/// and host/examples/MissionsBuy.txt, entries and time bought by a role that has used the day's entries.
/// </summary>
[Collection("Engine")]
public class MissionsTests : IClassFixture<MissionsTests.Run>, IClassFixture<MissionsTests.QuizRun>, IClassFixture<MissionsTests.BuyRun>
{
    public class Run : ExampleScript
    {
        public Run() : base("Missions.txt")
        {
        }
    }

    /// <summary>
    /// One run of an example script against a server of the test's own, prepared with the roles that the script plays.
    /// </summary>
    public abstract class PreparedRun : System.IDisposable
    {
        public readonly GameServerStandIn server = GameServerStandIn.Start(System.IO.Path.Combine(ConfigTests.RepoRoot(), "stubs", "server"));
        public readonly ExampleScript script;

        protected PreparedRun(string name, System.Action<World> prepare)
        {
            lock (server.world)
                prepare(server.world);
            script = new ExampleScript(name, "--server", server.BaseUrl);
        }

        public void Dispose()
        {
            server.Stop();
        }
    }

    /// <summary>
    /// One run of host/examples/MissionsQuiz.txt against a server of the test's own with the roles it plays: the account
    /// quinn, its roles of level 2 (past the Travelling Merchant's errand, which would share the track's branch rows with
    /// the quiz): Quinn (nineteen answers of the day's first round, fifteen right) and Rowan (both rounds answered through,
    /// fifteen right each, the award not taken; an empty bag).
    /// </summary>
    public class QuizRun : PreparedRun
    {
        public QuizRun() : base("MissionsQuiz.txt", world =>
            {
                world.Register("quinn", "secret1");
                Account account = world.Login("quinn", "secret1");
                Role quinn, rowan;
                world.CreateRole(account, 1, "Quinn", 1, 0, 1, out quinn);
                quinn.level = 2;
                Answered(GameSession.MissionsOf(quinn).answers[0], 1, 19, 20);
                world.CreateRole(account, 1, "Rowan", 1, 0, 1, out rowan);
                rowan.level = 2;
                RoleMissions rowans = GameSession.MissionsOf(rowan);
                Answered(rowans.answers[0], 1, 20, 20);
                Answered(rowans.answers[1], 101, 20, 30);
                rowans.quizEnd = World.Now();
                rowan.bag.Clear();
            })
        {
        }

        /// <summary>
        /// A round's answers to the questions from the first id on (QuestionsA.csv from 1, QuestionsB.csv from 101),
        /// fifteen of them right, each giving its question's exp.
        /// </summary>
        static void Answered(List<msg_answer_list> round, uint first, int answered, int exp)
        {
            for (int i = 0; i < answered; i++)
                round.Add(new msg_answer_list { id = first + (uint)i, flag = i < 15 ? 1u : 0u, exp = i < 15 ? exp : 0 });
        }
    }

    /// <summary>
    /// One run of host/examples/MissionsBuy.txt against a server of the test's own with the role it plays: the account
    /// buyer, its role Buyer of level 5 (no VIP), who has used today's entries of the Neutral Lands' share (general.cxml
    /// level_share 9: two) and two of the Wolf Den's three (1), whose Deep Hall (level 111) it won in 100 seconds, with
    /// 25 bound ingots and 10 ingots.
    /// </summary>
    public class BuyRun : PreparedRun
    {
        public BuyRun() : base("MissionsBuy.txt", world =>
            {
                world.Register("buyer", "secret1");
                Role buyer;
                world.CreateRole(world.Login("buyer", "secret1"), 1, "Buyer", 1, 0, 1, out buyer);
                buyer.level = 5;
                (buyer.bndyb, buyer.yb) = (25, 10);
                RoleMissions missions = GameSession.MissionsOf(buyer);
                (missions.entries[1], missions.entries[9]) = (2, 2);
                missions.best[111] = new Dictionary<uint, uint> { [1] = 100 };
            })
        {
        }
    }

    readonly Run run;
    readonly ExampleScript quiz;
    readonly ExampleScript buy;

    public MissionsTests(Run run, QuizRun quiz, BuyRun buy)
    {
        this.run = run;
        this.quiz = quiz.script;
        this.buy = buy.script;
    }

    [Fact]
    public void TheBossHallsEntryIsBoughtOnceTheFreeOnesAreGoneAndItsCopyEntered()
    {
        buy.Passed(60);
    }

    [Fact]
    public void TheBossHallGuidesAddTimeAddsTheLevelsTimeForItsIngots()
    {
        buy.Passed(61);
    }

    [Fact]
    public void ADungeonsEntryIsBoughtOnceTheFreeOnesAreGoneAndItsCopyEnteredAndWon()
    {
        buy.Passed(62);
    }

    /// <summary>
    /// A dungeon's last free entry swept, its card offers the share's entry to buy (the sweep's answer had no buys left:
    /// the card read that VIPs can buy more, and Challenge refused).
    /// </summary>
    [Fact]
    public void ADungeonsLastFreeEntrySweptLeavesItsEntryToBuyOffered()
    {
        buy.Passed(63);
    }

    /// <summary>
    /// A sweep past the free entries without the ingots that its question names (the level's costyb) is refused with
    /// the client's text, and the card still offers the entry to buy.
    /// </summary>
    [Fact]
    public void ASweepPastTheFreeEntriesIsRefusedWithoutTheIngotsItNames()
    {
        buy.Passed(64);
    }

    /// <summary>
    /// A sweep past the free entries names its price in ingots (the level's costyb), and confirmed buys the entry with
    /// them (the ingots held drop from 5 to 0) and sweeps it: the card then offers no entry to buy.
    /// </summary>
    [Fact]
    public void ASweepPastTheFreeEntriesBuysItsEntryWithTheIngotsItNamesAndSweeps()
    {
        run.Passed(53);
    }

    /// <summary>
    /// The mission line is taken from the track and handed in; the NPC's dialog lists its missions' layout alone (Type2),
    /// none of the story talk's (Type1: its name, text, caption and award cells). Its Hand in tapped twice hands it in
    /// once: no refusal of a second hand-in shows.
    /// </summary>
    [Fact]
    public void TheMissionLineIsTakenFromTheTrackAndHandedInForItsAwards()
    {
        run.Passed(1);
        Assert.DoesNotMatch("Pad_Npc/(_|itemCont/)", run.LabelsAfter("Pad_Npc/Type2/_desc2 = The Village Elder has been waiting"));
        Assert.DoesNotContain("The server refused the request.", run.LabelsAfter("wait 300 Lable_Exp = 50%"));
    }

    [Fact]
    public void TheMissionsScreenListsTheMissionTakenWithItsGoalAndAwardsAndGoesAboutIt()
    {
        run.Passed(2);
    }

    /// <summary>
    /// The daily mission is shown on its tab, taken from the track and handed in; the missions screen opened again shows
    /// its main line's tab without the daily view's labels.
    /// </summary>
    [Fact]
    public void TheDailyMissionIsShownOnItsTabTakenFromTheTrackAndHandedIn()
    {
        run.Passed(3);
        Assert.DoesNotContain("rmis", run.LabelsAfter("template_line(Clone)/title = A Helping Hand"));
    }

    /// <summary>
    /// The missions screen opened again shows no goal or awards of the mission handed in (ShowPad left them), and its clan
    /// tab, with no clan mission, throws nothing (Mission.refreshRjMission read the missing mission).
    /// </summary>
    [Fact]
    public void TheMissionsScreenReopenedShowsNoOldGoalAndItsClanTabWithoutAClanMissionThrowsNothing()
    {
        run.Passed(55);
        Assert.DoesNotMatch("TaskPanel/(goalLabel|awardLabel)", run.LabelsAfter("template_line(Clone)/title = A Helping Hand"));
        Assert.DoesNotContain("at Mission.refreshRjMission(", run.log);
    }

    /// <summary>
    /// The missions screen's main tab after the daily tab shows its lists without the daily view (it did nothing); a
    /// mission handed in with the screen open leaves no goal or awards of its own beside the next line (SetTaskContent
    /// kept them); the close button closes the screen (it had none).
    /// </summary>
    [Fact]
    public void TheMissionsScreensMainTabShowsItsListsAHandInClearsTheGoalAndItsCloseButtonClosesIt()
    {
        run.Passed(56);
        Assert.DoesNotMatch("TaskPanel/(goalLabel|awardLabel)", run.LabelsAfter("title = The Elder's Questions"));
        Assert.DoesNotContain("TaskPanel/", run.LabelsAfter("click UI Root/Camera/TaskPanel/btn_close"));
        string lists = run.LabelsAfter("click UI Root/Camera/TaskPanel/tab_main");
        Assert.Contains("template_line(Clone)/title = A Helping Hand", lists);
        Assert.DoesNotContain("rmisView", lists);
    }

    /// <summary>
    /// With the missions screen open, the chosen line's goal counts the wolves as the track does (it was not refilled),
    /// and Road to Green Plains handed in from the track's row leaves no goal or awards of its own beside the next line
    /// (SetTaskContent found its id, 2, in the quiz's row of the track).
    /// </summary>
    [Fact]
    public void MissionsHandedInWithTheScreenOpenLeaveNoGoalAndTheChosenGoalCounts()
    {
        run.Passed(58);
        Assert.DoesNotMatch("TaskPanel/(goalLabel|awardLabel)", run.LabelsAfter("title = Report to the Elder"));
    }

    [Fact]
    public void ADungeonIsEnteredFromItsScreenClearedForItsAwardsAndLeft()
    {
        run.Passed(4);
    }

    /// <summary>
    /// The dungeons screen's team tab lists cards 0 to 3 alone (HideCard moved only the fifth to ninth cards' backgrounds,
    /// to a place that showed); the solo tab's fifth card names the level that opens it (it had no row: "Tier 0"), and
    /// tapped again says so (the row's lookup threw).
    /// </summary>
    [Fact]
    public void TheDungeonsTeamTabListsItsFourCardsAloneAndALockedSoloCardNamesItsLevel()
    {
        run.Passed(54);
        Assert.DoesNotMatch("CopyScrollObj/[4-8]/|hideCard/", run.LabelsAfter("CopyScrollObj/3/notOpen/Label = [d61414]Needs Lv.50"));
        Assert.DoesNotContain("at Pad_CopyMap.TextureClick(", run.log);
    }

    /// <summary>
    /// The Wolf Den's difficulty card names its level range (its level.cxml row had no max: "Lv.1--22222").
    /// </summary>
    [Fact]
    public void TheSoloDungeonsDifficultyCardNamesItsLevelRange()
    {
        run.Passed(57);
    }

    [Fact]
    public void TheQuizOpensFromTheTracksLinkAndJudgesAnAnswer()
    {
        run.Passed(5);
    }

    [Fact]
    public void TheBossHallListsTheWorldBossesWithTheirStateAndMapGoesToOneAndShowsItSlainByThePlayer()
    {
        run.Passed(6);
    }

    [Fact]
    public void TheBossHallsSoloBossIsListedWithItsEntriesAndItsCopyClearedAndLeft()
    {
        run.Passed(7);
    }

    /// <summary>
    /// Elder's Memory's cutscene (map 788 at level 1) plays to its end and gives back what it hid: while it plays (the
    /// labels shown once its clock shows) the mission track and the skill bar are hidden; after it they show again.
    /// </summary>
    [Fact]
    public void TheMemorysCutsceneHidesTheMainScreensPartsWhileItPlaysAndGivesThemBackAfter()
    {
        run.Passed(8);
        string during = run.output.Substring(run.output.IndexOf("> labels"));
        during = during.Substring(0, during.IndexOf("\n> ", 1));
        Assert.Contains("Pad_CutScene/clockLabel", during);
        Assert.DoesNotContain("missionTemplate/desc", during);
        Assert.DoesNotContain("skillbutton1/locklable", during);
    }

    /// <summary>
    /// The cross-server hall opens at level 3 on its first tab, the war, with its tabs' titles and no exception (its
    /// placeholder had no tabs).
    /// </summary>
    [Fact]
    public void TheCrossServerHallShowsItsFirstTabAtLevelThree()
    {
        run.Passed(9);
        Assert.DoesNotContain("at Pad_CrossServiceHall.", run.log);
    }

    /// <summary>
    /// The cross-server hall's boss tab shows the cross-server boss level's three bosses with their levels and awards,
    /// none fought (its slots were empty and its level's bosses unshipped: SetBoosInfo threw).
    /// </summary>
    [Fact]
    public void TheCrossServerHallsBossTabShowsTheBossLevelsThreeBosses()
    {
        run.Passed(10);
        Assert.DoesNotContain("at Pad_CrossServiceHall.", run.log);
    }

    /// <summary>
    /// The cross-server boss level is entered from the hall's boss tab and its bosses felled; the tab then names the
    /// role as each boss's top damage and last hit, from the server's news of each (it read "--" whatever was fought).
    /// </summary>
    [Fact]
    public void TheCrossServerBossesFoughtShowTheRoleAsTheirTopDamageAndLastHit()
    {
        run.Passed(14);
        Assert.DoesNotContain("at MonsterController.", run.log);
    }

    [Fact]
    public void TheBossHallsSoloBossWonBeforeIsSweptForItsAwardsIntoTheBag()
    {
        run.Passed(12);
    }

    /// <summary>
    /// The third solo row, won with three stars, is swept with its last free entry; the sweep panel closed, the dungeons
    /// screen lists none of its labels (its name, cost, entries and captions).
    /// </summary>
    [Fact]
    public void TheDungeonsScreensThirdSoloRowWonWithThreeStarsIsSweptWithItsLastFreeEntry()
    {
        run.Passed(13);
        Assert.DoesNotContain("Pad_CopyMap/Sweep", run.LabelsAfter("UI Root/Camera/Pad_CopyMap/SweepBg"));
    }

    [Fact]
    public void TheVillagesNpcsShowTheirNamesOverTheirHeadsOnceACampIsChosen()
    {
        run.Passed(11);
    }

    /// <summary>
    /// The tower page shows its first chapter's floors (and none of the solo and team page's cards, difficulty cards,
    /// texts or captions); each floor won (its copy, then the server's news of it) opens the next, and the chapter's
    /// sweep shows the floors' awards in the award list.
    /// </summary>
    [Fact]
    public void TheTowersFloorsAreWonInTurnAndTheirChapterSweptForTheirAwards()
    {
        run.Passed(15);
        Assert.DoesNotMatch("CopyScrollObj/|ContentGrid/|DownDes|lab_limit|ChallengeBtnLabel|temaBtn",
            run.LabelsAfter("ResetCnt = Free sweeps today: 1"));
    }

    /// <summary>
    /// A mission whose goal is a client goal (the day's errand) shows the errand not yet run once taken, and is handed in
    /// once the errand is.
    /// </summary>
    [Fact]
    public void AMissionsClientGoalIsMetByTheDaysErrandAndTheMissionHandedIn()
    {
        run.Passed(16);
        run.Passed(17);
    }

    /// <summary>
    /// A mission whose goal is a quiz goal (the quiz's first round) is not met with part 5's one answer once taken, and is
    /// handed in once the round is answered through.
    /// </summary>
    [Fact]
    public void AMissionsQuizGoalIsMetByTheQuizsRoundAnsweredThroughAndTheMissionHandedIn()
    {
        run.Passed(18);
    }

    /// <summary>
    /// With the day's free sweep of the tower used, a sweep is bought with 20 of the role's 25 ingots (general.cxml
    /// buy_lvlmis_reset_cnt) and sweeps the chapter at once; the next buy is refused by the client with 5 ingots left.
    /// </summary>
    [Fact]
    public void ATowerSweepIsBoughtWithIngotsAndRefusedWhenTheyAreShort()
    {
        run.Passed(19);
    }

    /// <summary>
    /// The tower sweep's buy question answered Cancel is gone (not among the labels shown after it) and bought nothing:
    /// the panel still offers two sweeps, and part 19 still buys one with 20 of the role's 25 ingots.
    /// </summary>
    [Fact]
    public void TheTowerSweepsBuyQuestionAnsweredCancelIsGoneAndBuysNothing()
    {
        run.Passed(20);
        string after = run.output.Substring(run.output.IndexOf("ToolDialogTip/quxiao"));
        after = after.Substring(0, after.IndexOf("\n> wait", after.IndexOf("> labels")));
        Assert.DoesNotContain("ToolDialogTip/labTitle", after);
        run.Passed(19);
    }

    /// <summary>
    /// A first round ended three fifths right offers the second round, whose confirm joins it: its first question shows
    /// with the round's clock.
    /// </summary>
    [Fact]
    public void TheQuizsFirstRoundEndedWellOffersTheSecondRoundWhoseFirstQuestionShows()
    {
        quiz.Passed(25);
    }

    /// <summary>
    /// The second round ended three fifths right offers the award, whose items (general.xml fushiextra_award) arrive in
    /// the bag.
    /// </summary>
    [Fact]
    public void TheQuizsAwardIsTakenIntoTheBagOnceTheSecondRoundEndedWell()
    {
        quiz.Passed(26);
    }

    [Fact]
    public void TheMainScreensTaskIconOpensTheMissionsScreen()
    {
        run.Passed(21);
    }

    [Fact]
    public void TheBossHallRefusesTheHardDifficultyOfABossNotYetWonAndItsVipButtonOpensTheShopsVipPage()
    {
        run.Passed(22);
    }

    /// <summary>
    /// The dungeons screen's help, award panel and sweep count show and close; the help shows over the strip of cards,
    /// without the difficulty cards of the card opened before or the team button's caption.
    /// </summary>
    [Fact]
    public void TheDungeonsScreensHelpAwardPanelAndSweepCountShowAndClose()
    {
        run.Passed(23);
        Assert.DoesNotMatch("ContentGrid/|temaBtn", run.LabelsAfter("UI Root/Camera/Pad_CopyMap/btn_help"));
    }

    [Fact]
    public void TheTowerPagesCloakButtonsOpenTheCloakScreenAndTheCloakExchange()
    {
        run.Passed(24);
    }

    /// <summary>
    /// The experience dungeon's entry item is bought from its card and taken by its entry; its simple page counts the copy's
    /// kills as they are told (0 / 2, then 1 / 2); its rolling notice shows its text twice, as asked, not four times; its
    /// guide's experience buys open their buy tips; no end screen, but the
    /// experience total (the copy's kills and win), gone once closed.
    /// </summary>
    [Fact]
    public void AnExperienceDungeonsEntryItemIsBoughtItsKillsCountedItsGoodsOfferedAndItsTotalClosed()
    {
        run.Passed(27);
        string notice = "An experience dungeon: its goods below bring more experience.";
        Assert.Contains("ToolRollTip/labInfo = " + notice + "   " + notice + "\n", run.output);
        Assert.DoesNotContain("fbExpInfo/", run.LabelsAfter("Pad_MainGUI/fbExpInfo/btn_close"));
    }

    /// <summary>
    /// The task tab hides the member menu that the team tab's row opened.
    /// </summary>
    [Fact]
    public void TheTracksTaskTabHidesTheTeamListsMemberMenu()
    {
        run.Passed(28);
        Assert.DoesNotContain("arrBtnGo/", run.LabelsAfter("Pad_MainGUI/task"));
    }

    /// <summary>
    /// The mission tip's confirm walks the player to the mission's talk NPC on another map.
    /// </summary>
    [Fact]
    public void TheMissionTipsConfirmWalksToTheMissionsNpcOnItsMap()
    {
        run.Passed(29);
    }

    /// <summary>
    /// The timed mission's row, its countdown run out, starts it again when tapped.
    /// </summary>
    [Fact]
    public void TheTimedMissionsRowStartsItsCountdownAgainOnceRunOut()
    {
        run.Passed(30);
    }

    /// <summary>
    /// The track's walk to the mission's NPC on another map opens his dialog there, with one click.
    /// </summary>
    [Fact]
    public void TheTracksWalkToTheMissionsNpcOnAnotherMapOpensHisDialog()
    {
        run.Passed(40);
    }

    /// <summary>
    /// Along the script's path, the game threw none of the exceptions that missing prefab parts, rows or data slips
    /// gave: the solo boss guide's stars, the dungeons screen's cards (hidden while refreshed), its tower page (the
    /// tower's line state), its team tab (the team levels' score awards).
    /// </summary>
    [Fact]
    public void TheScriptsPathThrowsNoneOfTheDungeonScreensAndGuidesExceptions()
    {
        foreach (string place in new[] { "SingleBossGuide.SetStar", "SingleBossGuide.HandleStars", "Pad_CopyMap.everyRefresh",
            "Pad_CopyMap.initTileLvl", "Pad_CopyMap.reflushPageData", "Pad_CopyMap._refreshTowerPage" })
            Assert.DoesNotContain("at " + place + "(", run.log);
    }

    /// <summary>The boss hall's pages other than Neutral Lands, and the bosses' right side of the world and solo pages.</summary>
    static readonly string[] OtherBossHallPages = { "WorldBossMap/", "SingleBossMap/", "NewSingleMap/", "UpLvBossMap/", "WorldTrusteeship/",
        "SinisterContent/", "BossMapRightPanel/" };

    /// <summary>
    /// The boss hall from the main screen's icon opens on the Neutral Lands page alone, its map's boss row shown (every
    /// page's rows showed at once: only the world and solo bosses' tabs were bound).
    /// </summary>
    [Fact]
    public void TheBossHallOpensOnTheNeutralLandsPageAloneWithItsMapsBoss()
    {
        run.Passed(31);
        string shown = run.LabelsAfter("Pad_GetTreasure/NeutralMap/0 = Entries left today: 2");
        foreach (string page in OtherBossHallPages)
            Assert.DoesNotContain(page, shown);
    }

    /// <summary>
    /// The Neutral Lands boss row's info button shows the boss's info panel, which its close button hides.
    /// </summary>
    [Fact]
    public void TheNeutralLandsBossRowsInfoButtonShowsTheBossesInfoPanel()
    {
        run.Passed(32);
        Assert.DoesNotContain("bossInfoPanel/", run.LabelsAfter("Pad_GetTreasure/bossInfoPanel/btn_close"));
    }

    /// <summary>
    /// The Sinister Zone tab shows its zone and the zone's boss in the neutral maps' place.
    /// </summary>
    [Fact]
    public void TheBossHallsSinisterZoneTabShowsItsZonesBossInTheMapsPlace()
    {
        run.Passed(33);
        Assert.DoesNotContain("ScrollViewNeutral/", run.LabelsAfter("Pad_GetTreasure/ToggleGrid/SinisterZone"));
    }

    [Fact]
    public void TheBossHallsBossValleyTabShowsItsAreaAndItsTwoBossesStates()
    {
        run.Passed(34);
    }

    [Fact]
    public void TheBossHallsWorldDropsTabShowsTheWorldDropWithItsPlace()
    {
        run.Passed(35);
    }

    [Fact]
    public void TheBossHallsSoloDungeonTabShowsItsBoss()
    {
        run.Passed(36);
    }

    /// <summary>
    /// The Neutral Lands tab, pressed after another page's, shows its page alone again.
    /// </summary>
    [Fact]
    public void TheBossHallsNeutralLandsTabShowsItsPageAloneAgain()
    {
        run.Passed(37);
        string shown = run.LabelsAfter("Pad_GetTreasure/ToggleGrid/NeutralMap");
        foreach (string page in OtherBossHallPages)
            Assert.DoesNotContain(page, shown);
    }

    /// <summary>
    /// A copy's guide's exit asks first, and its confirm leaves the copy for the map where the role stood: the Wolf Den's
    /// solo page's and the Training Ground's simple page's.
    /// </summary>
    [Fact]
    public void ACopysGuideExitAsksFirstAndLeavesTheCopyForTheMapWhereTheRoleStood()
    {
        run.Passed(50);
    }

    /// <summary>
    /// The Neutral Lands page's Go button enters its level, whose guide is the boss hall's with the map's boss; the hall is
    /// closed by the entry. The guide shows its own page alone: no other page's guide, nor the simple page's labels that
    /// the experience dungeon (part 27) wrote.
    /// </summary>
    [Fact]
    public void TheNeutralLandsGoButtonEntersItsLevelWithTheBossHallsGuide()
    {
        run.Passed(45);
        string labels = run.LabelsAfter("LeftContainer1/1 = [40ba3d]North Ridge[-]  [fcf31c]Stag Lord[-]  Alive");
        Assert.DoesNotContain("Pad_GetTreasure/", labels);
        Assert.DoesNotMatch("Pad_CopyGuide/(?!_getTreasureGuild/)", labels);
    }

    [Fact]
    public void TheNeutralLandsGuidesBossRowFightsTheBossAndTheCopyWonIsLeft()
    {
        run.Passed(46);
    }

    [Fact]
    public void TheNeutralLandsEntryUsedLeavesOneAndItsCountButtonBuysNoneWhileOneIsLeft()
    {
        run.Passed(47);
    }

    [Fact]
    public void TheSinisterZonesLevelIsEnteredFoughtAndLeft()
    {
        run.Passed(48);
    }

    [Fact]
    public void BossValleysLevelIsEnteredWonAndItsEntryUsedWithNoneToBuy()
    {
        run.Passed(49);
    }

    [Fact]
    public void TheBossHallsGuideExitAsksFirstAndLeavesTheLevelForTheMapWhereTheRoleStood()
    {
        run.Passed(51);
    }

    [Fact]
    public void TheSoloDungeonsGuideFoldsItsLeftPartAndItsGoButtonFightsTheCopyThrough()
    {
        run.Passed(52);
    }
}

/// <summary>
/// The rules that the missions' jobs rest on, in the game's own data, with the server's messages handed to its
/// handlers and the tables that the stand-in serves: when a taken mission's goal is met, and what handing it in opens;
/// when the quiz shows on the track and when its award is taken; how many entries a dungeon has left.
/// </summary>
[Collection("Engine")]
public class MissionRulesTests : IClassFixture<ModelTests.GameWorld>
{
    public MissionRulesTests()
    {
        // The track's highlight runs on the app's timer, as in the game's first scene.
        if (APP.Instance == null)
            new UnityEngine.GameObject("APP").AddComponent<APP>();
    }

    static void Receive(Protocol_base msg)
    {
        new MsgProcesser().ProceedMsg(msg.msg_type_, msg);
    }

    static misacept Kills(uint misid, uint killed, uint left)
    {
        return new misacept { misid = misid, cntleft = left, km = new List<km> { new km { monid = 3001, cnt = killed } } };
    }

    [Fact]
    public void AKillGoalIsMetOnlyWhenTheServersRecordLeavesNothingAndItsNpcTakesItBack()
    {
        MissionData missions = GameDataManager.missionData;
        Receive(new s2c_accept_mis_res { res = 1, mis = Kills(2, 0, 2) });
        Assert.Equal(1, missions.get_mis_state(2));
        Assert.False(missions.is_attchk_commit_mis(2));
        Receive(new s2c_mis_data_modify { mis = Kills(2, 1, 1) });
        Assert.False(missions.is_attchk_commit_mis(2));
        Receive(new s2c_mis_data_modify { mis = Kills(2, 2, 0) });
        Assert.Equal((int)MisState.Argee, missions.get_mis_state(2));
        Assert.True(missions.is_attchk_commit_mis(2));
        // The Elder takes it back: it is not handed in by itself.
        Assert.False(missions.IsMIsCanAutocommit(2));
        missions.set_accepted_mis(null);
    }

    /// <summary>
    /// A kill mission taken with no kill records yet (a server that records kills only from the first) shows its goal
    /// not met, not complete.
    /// </summary>
    [Fact]
    public void AKillMissionTakenWithNoKillRecordsYetIsNotComplete()
    {
        Receive(new s2c_accept_mis_res { res = 1, mis = new misacept { misid = 2, cntleft = 2 } });
        Cross.Variant detail = PlayerManager.Instance.mission.get_goal_detail(CfgDatabase.svrMissionConfig.get_mission_conf(2));
        GameDataManager.missionData.set_accepted_mis(null);
        Assert.False((bool)detail["complete"]);
    }

    /// <summary>
    /// Two recommended levels on the track (the general table's misTrackShowLevel), each with entries left, show each its
    /// title and link once.
    /// </summary>
    [Fact]
    public void EachRecommendedLevelOnTheTrackShowsItsLinkOnce()
    {
        List<cfg_client_general_mission> levels = CfgDatabase.clientGeneralConfig.GetMisTrackShowLevel().mission;
        levels.Add(new cfg_client_general_mission { id = 101, openui = "first" });
        levels.Add(new cfg_client_general_mission { id = 110, openui = "second" });
        GameDataManager.levelData.SetLvlShare(new List<msg_lvlshare> { new msg_lvlshare { tp = 1, cntleft = 2 }, new msg_lvlshare { tp = 2, cntleft = 1 } });
        try
        {
            string track = (string)PlayerManager.Instance.mission.getMissionContent().Find(item => item["type"]._int == 12)["str"];
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(track, "url=first"));
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(track, "url=second"));
        }
        finally
        {
            levels.Clear();
            GameDataManager.levelData.SetLvlShare(null);
        }
    }

    [Fact]
    public void HandingInAMissionBringsItsLineThatFarAndOpensTheNext()
    {
        MissionData missions = GameDataManager.missionData;
        Assert.DoesNotContain(missions.acceptable_mis, m => m.GetInt("id") == 2);
        missions.commit_mis(1);
        Assert.Equal((int)MisState.Complete, missions.get_mis_state(1));
        Assert.Equal(1, missions.get_line_proc(1));
        Assert.Contains(missions.acceptable_mis, m => m.GetInt("id") == 2);
        Assert.DoesNotContain(missions.acceptable_mis, m => m.GetInt("id") == 1);
    }

    [Fact]
    public void ARepeatableKindsStateIsTheDailyViewsMissionTakenOnlyOnceAcceptedAndNoneOnceTheDaysCountIsDone()
    {
        Mission track = PlayerManager.Instance.mission;
        RMissionData rmis = GameDataManager.rmissionData;
        Receive(new s2c_rmis_res { rmis = 1, misid = 30 });
        Assert.Equal(30, track._dailyMissionData["misid"]._int);
        Assert.False(track.curMisAccept);
        Assert.True(rmis.IsRmisCanAccept(1));
        Assert.Empty(rmis.GetPlayerAcceptedRmis());
        Receive(new s2c_accept_mis_res { res = 1, mis = new misacept { misid = 30, km = new List<km>() } });
        Assert.True(track.curMisAccept);
        Assert.Single(rmis.GetPlayerAcceptedRmis());
        GameDataManager.missionData.set_accepted_mis(null);
        Receive(new s2c_rmis_res { rmis = 1, misid = 0, fincnt = 1 });
        Assert.False(rmis.IsRmisCanAccept(1));
        track._dailyMissionData = null;
    }

    /// <summary>
    /// A clan kind's state (type 3: mis.cxml rmis 4, which the server sends only to a role in a clan) is the missions
    /// screen's clan errand, not its daily one: taken only once accepted, none once the day's count is done.
    /// </summary>
    [Fact]
    public void AClanKindsStateIsTheClanErrandTakenOnlyOnceAcceptedAndNoneOnceTheDaysCountIsDone()
    {
        Mission track = PlayerManager.Instance.mission;
        RMissionData rmis = GameDataManager.rmissionData;
        Cross.Variant daily = track._dailyMissionData;
        Receive(new s2c_rmis_res { rmis = 4, misid = 41 });
        Assert.Equal(41, track._dailyRjMissionData["misid"]._int);
        Assert.Same(daily, track._dailyMissionData);
        Assert.False(track.curRjMisAccept);
        Assert.True(rmis.IsRmisCanAccept(4));
        Receive(new s2c_accept_mis_res { res = 1, mis = new misacept { misid = 41, km = new List<km>() } });
        Assert.True(track.curRjMisAccept);
        GameDataManager.missionData.set_accepted_mis(null);
        Receive(new s2c_rmis_res { rmis = 4, misid = 0, fincnt = 1 });
        Assert.False(rmis.IsRmisCanAccept(4));
        track._dailyRjMissionData = null;
    }

    /// <summary>
    /// The server's quiz state (tp 57 subtp 1) with a first round of twenty answers, so many of them right.
    /// </summary>
    static s2c_ply_msg Quiz(int answered, int right)
    {
        List<msg_answer_list> round = new List<msg_answer_list>();
        for (int i = 0; i < answered; i++)
            round.Add(new msg_answer_list { id = (uint)i + 1, flag = i < right ? 1u : 0u, exp = 20 });
        return new s2c_ply_msg { tp = 57, subtp = 1, answer_list = round, sec_answer_list = new List<msg_answer_list>() };
    }

    [Fact]
    public void TheQuizStaysOnTheTrackUnlessItsFirstRoundEndsUnderSixtyPercentRight()
    {
        Mission track = PlayerManager.Instance.mission;
        uint level = PlayerManager.characterInfo.level;
        PlayerManager.characterInfo.level = 1;
        // The quiz's row (a level-1 role's track also has the Travelling Merchant's errand, of the same type).
        System.Predicate<Cross.Variant> quiz = row => row["type"]._int == 4 && row["str"]._str.Contains("openui_qa");
        Receive(Quiz(0, 0));
        Assert.Contains(track.getMissionContent(), quiz);
        Receive(Quiz(20, 11));
        Assert.DoesNotContain(track.getMissionContent(), quiz);
        Receive(Quiz(20, 12));
        Assert.Contains(track.getMissionContent(), quiz);
        PlayerManager.characterInfo.level = level;
    }

    /// <summary>
    /// A quiz goal (mis.cxml 7: the first round) is met once its round holds twenty answers, right or wrong.
    /// </summary>
    [Fact]
    public void AQuizGoalIsMetOnceItsRoundHoldsTwentyAnswers()
    {
        MissionData missions = GameDataManager.missionData;
        Receive(Quiz(19, 19));
        Assert.False(missions.get_mis_qa(1)["complete"]._bool);
        Receive(Quiz(20, 0));
        Assert.True(missions.get_mis_qa(1)["complete"]._bool);
    }

    [Fact]
    public void TheQuizAwardIsTakenOnlyWhenTheServerGivesItOrItsStateSaysSo()
    {
        PlayerFunData fun = GameDataManager.playerFunData;
        Receive(Quiz(20, 20));
        Assert.Equal(0u, fun.award_flag);
        Receive(new s2c_ply_msg { tp = 57, subtp = 4, res = -1 });
        Assert.Equal(0u, fun.award_flag);
        Receive(new s2c_ply_msg { tp = 57, subtp = 4, res = 1 });
        Assert.Equal(1u, fun.award_flag);
        s2c_ply_msg state = Quiz(20, 20);
        state.awd_flag = 0;
        Receive(state);
        Assert.Equal(0u, fun.award_flag);
    }

    /// <summary>
    /// The week investment's state (s2c_ply_msg tp 13, subtype 10) of a plan bought 30 hours ago (its start in the
    /// server's seconds) with no day claimed yet: the plan counts as bought, and its day 2's return is there to claim.
    /// </summary>
    [Fact]
    public void AWeekInvestmentBoughtADayAgoWithNoDayClaimedHasTodaysReturnToClaim()
    {
        PlayerFunData fun = GameDataManager.playerFunData;
        uint started = (uint)(NetSocket.Connection.cur_server_tm / 1000 - 30 * 3600);
        Receive(new s2c_ply_msg { tp = 13, subtp = 10, start_time = started });
        Assert.True(fun.WeekHadInvest);
        Assert.True(fun.isWeektouzi_hasawd);
    }

    /// <summary>
    /// A sweep's entries left (s2c_ply_msg tp 38) are the level's share of entries when its difficulty costs one (the
    /// solo boss's copy, 110: share 2), which the boss hall reads; not a share named by the level's id.
    /// </summary>
    [Fact]
    public void ASweepsEntriesLeftAreItsLevelsShare()
    {
        GameDataManager.levelData.SetLvlShare(null);
        Receive(new s2c_ply_msg { tp = 38, subtp = 1, ltpid = 110, diff_lvl = 1, fin_cnt = 1, cntleft = 1 });
        Assert.Equal(1u, GameDataManager.levelData.GetLvlShareByTp(2).cntleft);
        Assert.Null(GameDataManager.levelData.GetLvlShareByTp(110));
        GameDataManager.levelData.SetLvlShare(null);
    }

    /// <summary>
    /// The copies open to the player (s2c_get_associate_lvls_res) are what ScriptEnter finds by their level
    /// (get_lvl_llid); a copy closed (s2c_close_lvl_res) is gone.
    /// </summary>
    [Fact]
    public void AnOpenCopyIsFoundByItsLevelUntilItCloses()
    {
        LevelData levels = GameDataManager.levelData;
        Receive(new s2c_get_associate_lvls_res { lvls = new List<msg_lvls> { new msg_lvls { llid = 7, ltpid = 102, diff_lvl = 1 } } });
        Assert.Equal(7u, levels.get_lvl_llid(102).llid);
        Receive(new s2c_close_lvl_res { llid = 7 });
        Assert.Null(levels.get_lvl_llid(102));
    }

    /// <summary>
    /// The stand-in gives a mission only to a role that passes its accept row's level check: mission 50 (level 50 and
    /// up) is refused to a new role of level 1.
    /// </summary>
    [Fact]
    public void AMissionAboveTheRolesLevelIsRefused()
    {
        InTheWorld("Milo", socket =>
        {
            socket.Send(new c2s_accept_mis { misid = 50 }.writebyte());
            Assert.Equal(World.ERR_REFUSED, CombatTests.Receive(socket, new s2c_accept_mis_res()).res);
        });
    }

    /// <summary>
    /// The stand-in makes a copy whose entry takes an item (level 112: a Den Key) only for a role that holds it.
    /// </summary>
    [Fact]
    public void ACopyWhoseEntryTakesAnItemIsRefusedWithoutIt()
    {
        InTheWorld("Kit", socket =>
        {
            socket.Send(new c2s_create_lvl { ltpid = 112, diff_lvl = 1 }.writebyte());
            Assert.Equal(World.ERR_NO_ITEMS, CombatTests.Receive(socket, new s2c_lvl_err_msg()).res);
        });
    }

    /// <summary>
    /// The stand-in sells a tower sweep for the ingots of the day's next row to buy: the first for 20 of a new role's 25
    /// (a sweep more, one left to buy), the second refused with the 5 left.
    /// </summary>
    [Fact]
    public void ATowerSweepIsSoldForItsIngotsAndRefusedWithoutEnough()
    {
        InTheWorld("Ivo", socket =>
        {
            socket.Send(new c2s_ply_msg { tp = 30, subtp = 1 }.writebyte());
            s2c_ply_msg bought = CombatTests.Receive(socket, new s2c_ply_msg());
            Assert.Equal((30u, 1u, 2u, 1u), (bought.tp, bought.subtp, bought.reset_cnt, bought.can_buy_reset_cnt));
            socket.Send(new c2s_ply_msg { tp = 30, subtp = 1 }.writebyte());
            Assert.Equal(World.ERR_REFUSED, CombatTests.Receive(socket, new s2c_err_msg()).res);
        });
    }

    /// <summary>
    /// A new role of that name in the world of a stand-in of its own, through its socket.
    /// </summary>
    static void InTheWorld(string name, System.Action<Socket> job)
    {
        GameServerStandIn server = GameServerStandIn.Start(System.IO.Path.Combine(ConfigTests.RepoRoot(), "stubs", "server"));
        Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        try
        {
            CombatTests.Receive(TwoPlayersTests.Enter(server, name, socket), new s2c_monster_enter_zone());
            job(socket);
        }
        finally
        {
            socket.Dispose();
            server.Stop();
        }
    }

    [Fact]
    public void ADungeonsEntriesAreItsSharesDailyCountUntilTheServerCountsThem()
    {
        Assert.Equal(3, GameDataManager.playerEnterData.GetLevelCntInfo(101)["free_cnt"]._int);
        GameDataManager.levelData.RefreshLvlShare(new msg_lvlshare { tp = 1, cntleft = 0 });
        Assert.Equal(0, GameDataManager.playerEnterData.GetLevelCntInfo(101)["free_cnt"]._int);
        GameDataManager.levelData.SetLvlShare(null);
    }

    /// <summary>
    /// The tower's news (s2c_ply_msg tp 30) keeps what each kind carries: the counts alone (subtp 1) leave the floor
    /// reached (subtp 2) as it was.
    /// </summary>
    [Fact]
    public void TheTowersNewsKeepsTheFloorReachedWhenOnlyItsCountsChange()
    {
        Receive(new s2c_get_lvlmis_res { chapter = 1 });
        Receive(new s2c_ply_msg { tp = 30, subtp = 2, chapter = 1, idx = 3, is_enter = true, reset_cnt = 1 });
        Receive(new s2c_ply_msg { tp = 30, subtp = 1, reset_cnt = 0, can_buy_reset_cnt = 2 });
        s2c_get_lvlmis_res tower = GameDataManager.levelData.get_lvlmis_data();
        Assert.Equal(3u, tower.idx);
        Assert.True(tower.is_enter);
        Assert.Equal(0, tower.reset_cnt);
        Assert.Equal(2, tower.can_buy_reset_cnt);
    }

    /// <summary>
    /// The stand-in judges a question answered before again: the quiz screen keeps out only the questions it asked
    /// itself, so after a new login it may ask one answered earlier that day (MissionsQuiz.txt part 25 answers after
    /// nineteen answers of an earlier login).
    /// </summary>
    [Fact]
    public void AQuizQuestionAnsweredBeforeIsJudgedAgain()
    {
        InTheWorld("Ada", socket =>
        {
            socket.ReceiveTimeout = 10000;
            for (int i = 0; i < 2; i++)
            {
                socket.Send(new c2s_ply_msg { tp = 57, subtp = 3, answertype = 1, id = 1, flag = 1 }.writebyte());
                s2c_ply_msg answer;
                do
                    answer = CombatTests.Receive(socket, new s2c_ply_msg());
                while (answer.subtp != 3);
                Assert.Equal((1u, 1u), (answer.id, answer.flag));
            }
        });
    }

    /// <summary>
    /// The stand-in opens the tower's floors in turn: the second floor's copy is refused before the first is won, and no
    /// chapter is swept before a floor is won; the first floor's copy is made.
    /// </summary>
    [Fact]
    public void OnlyTheTowersNextFloorOpensAndNoSweepComesBeforeAFloorIsWon()
    {
        InTheWorld("Tia", socket =>
        {
            socket.Send(new c2s_create_lvl { ltpid = 402, diff_lvl = 1 }.writebyte());
            Assert.Equal(-410, CombatTests.Receive(socket, new s2c_lvl_err_msg()).res);
            socket.Send(new c2s_ply_msg { tp = 30, subtp = 3, chapter = 1 }.writebyte());
            Assert.Equal(World.ERR_REFUSED, CombatTests.Receive(socket, new s2c_err_msg()).res);
            socket.Send(new c2s_create_lvl { ltpid = 401, diff_lvl = 1 }.writebyte());
            Assert.NotEqual(0u, CombatTests.Receive(socket, new s2c_create_lvl_res()).llid);
        });
    }
}
