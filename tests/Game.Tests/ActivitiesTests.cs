using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Xunit;

/// <summary>
/// The activity jobs, as the example script (host/examples/Activities.txt) types them against the server stand-in: the
/// script runs once, with the server stand-in pointed at the example's update folder (host/examples/update: version 2, one
/// changed bundle, the hotfix patch), and each job's test checks the commands of its part ("# N." and what follows) did
/// what they say.
/// </summary>
[Collection("Engine")]
public class ActivitiesTests : IClassFixture<ActivitiesTests.Run>, IClassFixture<ActivitiesTests.PvpRun>, IClassFixture<ActivitiesTests.RacesRun>
{
    public class Run : ExampleScript
    {
        /// <summary>The game's log of the run (the update's steps and the stand-in's requests).</summary>
        public readonly string log;

        public Run() : this(Path.GetTempFileName())
        {
        }

        Run(string logFile) : base("Activities.txt", "--updates", Path.Combine(ConfigTests.RepoRoot(), "host", "examples", "update"), "--log", logFile)
        {
            log = File.ReadAllText(logFile);
            File.Delete(logFile);
        }
    }

    /// <summary>
    /// One run of host/examples/ActivitiesPvp.txt against a server stand-in of the test's own, which holds the account
    /// bert with its roles Bert (a warrior of level 1, like the role that the script makes, and older) and Cara (of level
    /// 20: the first on the ladder; of nobility rank 2, with a wing and a pet of grade 1); a new role has 30 ingots.
    /// </summary>
    public class PvpRun : MissionsTests.PreparedRun
    {
        public PvpRun() : base("ActivitiesPvp.txt", world =>
            {
                world.Register("bert", "secret1");
                world.CreateRole(world.Login("bert", "secret1"), 1, "Bert", 1, 0, 0, out _);
                world.CreateRole(world.Login("bert", "secret1"), 1, "Cara", 1, 0, 0, out ServerStandIn.Role cara);
                cara.level = 20;
                cara.noblv = 2;
                cara.feathers["wing"].line = 1;
                world.RaisePet(cara, 1);
                world.settings.newRole.yb = 30;
            })
        {
        }
    }

    /// <summary>
    /// One run of host/examples/ActivitiesRaces.txt against a server stand-in of the test's own, opened three days back,
    /// which holds the account dora with its role Delta (of camp 1, with a wing and 12 camp war points) and the account
    /// bert with its role Cara (of camp 1, with 20 camp war points).
    /// </summary>
    public class RacesRun : MissionsTests.PreparedRun
    {
        public RacesRun() : base("ActivitiesRaces.txt", world =>
            {
                world.opened -= 3 * 86400;
                world.Register("dora", "secret1");
                world.CreateRole(world.Login("dora", "secret1"), 1, "Delta", 1, 0, 1, out ServerStandIn.Role delta);
                delta.feathers["wing"].line = 1;
                world.AddCampPoints(delta, 12);
                world.Register("bert", "secret1");
                world.CreateRole(world.Login("bert", "secret1"), 1, "Cara", 1, 0, 1, out ServerStandIn.Role cara);
                world.AddCampPoints(cara, 20);
            })
        {
        }
    }

    readonly Run run;
    readonly PvpRun pvp;
    readonly RacesRun races;

    public ActivitiesTests(Run run, PvpRun pvp, RacesRun races)
    {
        this.run = run;
        this.pvp = pvp;
        this.races = races;
    }

    /// <summary>
    /// A race that is over gives its tier to the role that placed in it, or its encouragement row to a role of the points
    /// without a place, once (c2s_get_ract tp 5), and the rows read claimed; a greyed Claim (a running race, a tier not
    /// held) takes no click: nothing is refused.
    /// </summary>
    [Fact]
    public void AnEndedRacesTierIsClaimedFromItsPageAndAGreyedClaimTakesNoClick()
    {
        races.script.Passed(1);
        races.script.Passed(2);
        Assert.DoesNotContain("The server refused the request.", races.script.output);
        Assert.DoesNotContain("at Pad_NewServerActive.NSContentClick", races.script.log);
    }

    [Fact]
    public void TheHallsPvpTabShowsTheRoleAboveAsChallengerAndAWonChallengeTakesItsPlace()
    {
        pvp.script.Passed(1);
        pvp.script.Passed(2);
    }

    [Fact]
    public void TheThirdChallengeInARowLocksTheCooldownAndIngotsClearIt()
    {
        pvp.script.Passed(3);
    }

    [Fact]
    public void ChallengesUsedUpAreBoughtForIngots()
    {
        pvp.script.Passed(4);
    }

    [Fact]
    public void TheLadderBuyTipsButtonsAndTypedCountPriceTheCountAndATypedCountIsBought()
    {
        pvp.script.Passed(10);
    }

    [Fact]
    public void TheLadderBuyTipsCloseButtonClosesItWithoutABuy()
    {
        pvp.script.Passed(12);
        Assert.DoesNotContain("ToolPvpBuyCountTip/", pvp.script.LabelsAfter("click UI Root/Camera/ToolTipsManager/ToolPvpBuyCountTip/btn_close"));
    }

    [Fact]
    public void TheRankingsScreenShowsThePvpPlaceAsTheLadderCountsIt()
    {
        pvp.script.Passed(11);
    }

    [Fact]
    public void TheNewServerRankRaceNamesTheServersFirstRoleByLevel()
    {
        pvp.script.Passed(5);
    }

    [Fact]
    public void TheNewServerScreensOtherDaysTabsNameTheirLine()
    {
        pvp.script.Passed(14);
    }

    /// <summary>
    /// Day 1's Top-up Race is answered (c2s_get_ract tp 10) and its page drawn then, not before with no answer's lists
    /// (InitDay4_1 threw): its time left, its rows, none first and the role not ranked, as no payment is ever made.
    /// </summary>
    [Fact]
    public void TheNewServerTopUpRaceIsAnsweredAndNamesNoOneWhilePaymentsStayUnpaid()
    {
        pvp.script.Passed(17);
        Assert.DoesNotContain("at Pad_NewServerActive.InitDay4_1", pvp.script.log);
    }

    [Fact]
    public void TheNewServerScreensDaysTwoToFourRacesNameTheirTabsAndShowTheirOwnPagesAndFirstPlaces()
    {
        pvp.script.Passed(15);
    }

    [Fact]
    public void TheNewServerRacesOfDays5To7ShowTheirOwnPagesAndThePowerRaceNamesTheStrongestRole()
    {
        pvp.script.Passed(16);
        // No race of the week is refused: the tip holds part 8's refusal alone at the script's end.
        Assert.Contains("labInfo = Not enough bound ingots.\n", pvp.script.LabelsAfter("wait 300 ContentTitle_0 = First in the City Race\\n[76EE00]None"));
    }

    [Fact]
    public void TheLevelRacesLineAndTheHallsTemplatesListOnlyWhereTheirPagesShowThem()
    {
        // The line on the opening week's page, none on the rebate pages.
        Assert.Contains("NSContent/BtntoPos = Ways to level up", pvp.script.LabelsAfter("wait 10 ContentTitle_1 = Places 2-3 by level"));
        PassedWithout(pvp.script, 13, "BtntoPos", "wait 30 ChargeBackContent_0/ChargeBackContent1_ButtonLabel = Buy");
        // The hall's online, PvP, world-level and camp war tabs list the templates' copies only (the cards, the rank rows).
        string online = run.LabelsAfter("wait 300 ToolPopTip/labInfo = Requires level 10");
        string campWar = run.LabelsAfter("wait 300 ToolPopTip/labInfo = The server refused the request.");
        Assert.Contains("OnlineList/0/card/", online);
        Assert.Contains("campWarParent/rank1/", campWar);
        foreach (string tab in new[] { online, run.LabelsAfter("click UI Root/Camera/Pad_ActivityHall/rewardPanle/btn_close"), run.LabelsAfter("wait 60 _Single/NameLabel = Alpha"), campWar })
        {
            Assert.DoesNotContain("ActPrefab/", tab);
            Assert.DoesNotContain("template_rank/", tab);
        }
    }

    [Fact]
    public void TheActivityHallListsTodaysActivitiesAndRefusesOneAboveTheRolesLevel()
    {
        run.Passed(1);
        // The pet outing's card follows the day's three activities, on a card of its own.
        string online = run.LabelsAfter("wait 300 ToolPopTip/labInfo = Requires level 10");
        Assert.Contains("OnlineList/2/card/propname = Treasure", online);
        Assert.Contains("OnlineList/3/card/actTime = Opens at level", online);
    }

    /// <summary>The part passed, and the labels listed after the command (by its part's "labels") show no TEXT.</summary>
    static void PassedWithout(ExampleScript script, int part, string text, string command)
    {
        script.Passed(part);
        Assert.DoesNotContain(text, script.LabelsAfter(command));
    }

    [Fact]
    public void TheHallsRuleButtonShowsTheChosenCardsRuleItsArrowsChooseTheOthersAndItsCloseButtonClosesIt()
    {
        PassedWithout(run, 24, "Pad_ActivityHall/", "click UI Root/Camera/Pad_ActivityHall/btn_close");
    }

    [Fact]
    public void ThePvpTabsHintAwardIconsRuleAndAwardPreviewShowTheirTextsAndThePreviewCloses()
    {
        PassedWithout(run, 25, "rewardPanle/", "click UI Root/Camera/Pad_ActivityHall/rewardPanle/btn_close");
    }

    [Fact]
    public void TheFightsLogsCloseButtonClosesTheLog()
    {
        PassedWithout(pvp.script, 6, "You beat Bert", "click UI Root/Camera/Pad_ActivityHall/logPanle/btn_close");
    }

    [Fact]
    public void TheTaijiBoardsAwardBoxesRulesAndCloseButtonWork()
    {
        PassedWithout(run, 26, "Pad_TaijiPan/", "click UI Root/Camera/Pad_TaijiPan/btn_close");
    }

    [Fact]
    public void TheNewServerScreenClosesItsFirstPagesLinkOpensTheSecondTabAndItsGiftButtonOpensTheRechargePage()
    {
        PassedWithout(run, 27, "Pad_NewServerActive/", "click UI Root/Camera/Pad_NewServerActive/btn_close");
        // The second rebate page lists neither the opening week's rows nor the other rebate pages' parts.
        string rebates = run.LabelsAfter("wait 30 ChargeBackContent_1/ChargeBackContent2_Title_0 = Gift pack for level");
        foreach (string part in new[] { "ContentTitle_0", "ChargeBackContent1_", "ChargeBackContent4_" })
            Assert.DoesNotContain(part, rebates);
    }

    [Fact]
    public void TheCrossServerHallsRankingsMatchViewAndBossAwardPageOpen()
    {
        run.Passed(28);
    }

    [Fact]
    public void ThePetOutingsDiceBoardRollsWalksThePetAndGivesTheSquaresAward()
    {
        // The pet outing's tab lists none of the board's parts.
        PassedWithout(run, 29, "CurrentDayLabel", "wait 300 mcGo/CDtime = [5bff2f]Next roll in：9min");
    }

    [Fact]
    public void TheDiceBoardsBuyPageBuysRollsWithIngotsAndBoundIngots()
    {
        run.Passed(30);
    }

    [Fact]
    public void TheDiceBoardsWaitRefusesARollUntilIngotsClearIt()
    {
        run.Passed(31);
        Assert.Contains("mcGo/btn_roll/uilab1 = Roll", run.LabelsAfter("click UI Root/Camera/Pad_TaijiPan/mcGo/btn_close"));
    }

    [Fact]
    public void TheDiceBoardsArrowsShowItsSecondHalfAndTheFirstAgain()
    {
        PassedWithout(run, 34, "RightLeftBtn_1/Label", "click UI Root/Camera/Pad_TaijiPan/mcGo/RightLeftBtn_1");
    }

    [Fact]
    public void TheBuyPagesTypedCountIsHeldToWhatTheIngotsPay()
    {
        run.Passed(35);
    }

    [Fact]
    public void TheBoundIngotPriceOfTheBuyPagesTypedCountIsCheckedAgainstTheRolesBoundIngots()
    {
        pvp.script.Passed(8);
        // The page's own refusal sends no buy, so the server refuses none.
        Assert.DoesNotContain("The server refused the request.", pvp.script.LabelsAfter("click UI Root/Camera/Pad_TaijiPan/mcGo/BuyPage/buy_by"));
    }

    [Fact]
    public void TheCampWarTabsHelpTellsOfTheWinningCampsAward()
    {
        run.Passed(36);
    }

    [Fact]
    public void TheBossWarsRightArrowChoosesTheWindowsFirstBossAgain()
    {
        PassedWithout(run, 32, "BossDrop_0/LabelCount", "click UI Root/Camera/Pad_CrossServiceHall/BossContent/RightArrow");
    }

    [Fact]
    public void TheNewServerScreensLinksOpenTheTaijiBoardAndTheShopsRechargeAndBoundIngotPages()
    {
        PassedWithout(pvp.script, 7, "Hot_panel/", "click UI Root/Camera/Pad_NewServerActive/btn_bshop");
    }

    [Fact]
    public void AHallCardsJoinEntersTheCopyOfItsActivity()
    {
        run.Passed(11);
    }

    [Fact]
    public void TheSevenDayGoalsShowTheRolesProgressAndAReachedGoalsAwardGoesIntoTheBag()
    {
        // The goals' rule tip waits for its button.
        PassedWithout(run, 2, "GoalTipConrtrol/", "wait 30 row0/TitleLabel = [75400d]Log in on day 0");
    }

    [Fact]
    public void TheSevenDayScreenOpensOnTheRolesFirstDayAsDay0CountingDownAndDay1NotYetOpen()
    {
        // Day 0's login tab counts down the rest of the day, not "The event is over.".
        run.Passed(2);
        Assert.Matches("CurTargetFinishLabel = \\d", run.LabelsAfter("wait 30 row0/TitleLabel = [75400d]Log in on day 0"));
    }

    [Fact]
    public void TheSevenDayGoalsTipCountsTheGoalsReachedAndAReachedStagesAwardGoesIntoTheBagOnce()
    {
        run.Passed(38);
    }

    [Fact]
    public void TheSevenDayGiftsTabSellsTodaysPackForItsPriceUntilSoldOutAndOffersTheShopWithoutTheIngots()
    {
        run.Passed(39);
    }

    [Fact]
    public void TheSevenDayLoginTabShowsTodaysTopUpGradeAtNothingPaidAndItsButtonOpensTheRechargePage()
    {
        run.Passed(40);
    }

    [Fact]
    public void TheNewServerWolfHuntAndTheFestivalGrowthGoalShowTheRolesProgressAndTheirAwardsAreClaimed()
    {
        run.Passed(3);
    }

    [Fact]
    public void AKillAnswersTheKillActivitiesCountsAndTheOpenWolfHuntShowsTheWolfKilled()
    {
        run.Passed(21);
    }

    [Fact]
    public void TheLoginGiftsPageShowsItsBoxToBuyWithNoneBought()
    {
        run.Passed(22);
    }

    [Fact]
    public void TheLoginDaysGiftOfTodayIsClaimedIntoTheBagAndTheDayShowsItTaken()
    {
        run.Passed(37);
    }

    [Fact]
    public void TheLoginDaysGiftsClaimSaysWhyBelowTheDaysLevelAndOnAnotherDay()
    {
        pvp.script.Passed(9);
    }

    [Fact]
    public void TheTaijiBoardRollsFromTheRolesSquareAndAwardsTheSquaresPassed()
    {
        run.Passed(4);
    }

    [Fact]
    public void TheHallsPvpTabShowsTheRolesLadderRankAndItsAwardGoesIntoTheBag()
    {
        run.Passed(8);
    }

    [Fact]
    public void TheHallsCityWarTabShowsTheVacantTerritoryOfTheRolesCampAndItsNextWar()
    {
        // Part 9 waits for the next war's time, which the tab shows once the stand-in's answer arrives.
        run.Passed(9);
    }

    [Fact]
    public void TheHallsCampWarTabShowsTheCampsStandingAndAKillInTheWarsCopyPutsTheRoleFirst()
    {
        run.Passed(12);
        // The standing asked on entering the world is answered too.
        Assert.DoesNotContain("rpc 60100 not answered", run.log);
    }

    [Fact]
    public void TheCampWarsTabCountsTheWarsInARowThatTheLeadingCampWon()
    {
        run.Passed(19);
    }

    [Fact]
    public void TheCampWarsGuideShowsTheWarsBoardWithTheRoleFirst()
    {
        run.Passed(18);
        Assert.DoesNotContain("rpc 60239 not answered", run.log);
    }

    [Fact]
    public void TheCampWarsAwardOfTheWarEndedIsClaimedForTheRolesPlaceAndCampOnce()
    {
        run.Passed(14);
    }

    [Fact]
    public void LeavingAWarsCopyEnteredFromACopyReturnsTheRoleWhereItEnteredTheFirst()
    {
        run.Passed(15);
    }

    [Fact]
    public void TheHallsWorldLevelWarTabNamesTheRoleThatWonTheWarsCopyItsGod()
    {
        run.Passed(13);
        // The tab lists none of the other tabs' parts.
        string single = run.LabelsAfter("wait 60 _Single/NameLabel = Alpha");
        foreach (string part in new[] { "OnlineList/", "SchoolTime", "clanWarParent/", "WarTime", "campWarParent/", "pvpCount", "pvpWward_0", "modelPvp_0/", "jyinfo/" })
            Assert.DoesNotContain(part, single);
    }

    [Fact]
    public void TheFestivalsOperatorRunWindowsOpenItsTabAndShowTheDoubleExperiencesTime()
    {
        run.Passed(20);
    }

    [Fact]
    public void TheFestivalsLuckyDropsAndLuckyDaysPagesShowTheirWindows()
    {
        run.Passed(23);
        // The lucky days' page lists none of the other pages' windows.
        string luckyDays = run.LabelsAfter("wait 10 row0/2/Label = Go");
        foreach (string part in new[] { "Content5_TimeLabel", "Content12_TimeLabel", "Content13_TimeLabel" })
            Assert.DoesNotContain(part, luckyDays);
    }

    [Fact]
    public void TheFestivalsGrowthGoalsCountDownTheTimeLeftOfTheirWeek()
    {
        run.Passed(10);
    }

    [Fact]
    public void TheCrossServerArenaShowsTheRolesRecordAndItsDivisionAwardAddsTheWeeksPoints()
    {
        run.Passed(16);
        run.Passed(17);
    }

    [Fact]
    public void TheUpdateDownloadsTheChangedBundleOfTheServersNewerVersion()
    {
        // Part 5 waits for the login screen's "Res v2".
        run.Passed(5);
        Assert.Contains("resource version local 1 server 2", run.log);
        Assert.Contains("GET /assetbundles_android/test_bundle.unity3d 200", run.log);
    }

    [Fact]
    public void TheServersLuaPatchReplacesAMethodWithAHotfixSlot()
    {
        run.Passed(6);
    }

    [Fact]
    public void TheLoginMusicAndTheMapsMusicFromItsRowPlay()
    {
        run.Passed(7);
        Assert.Contains("audio: loginmusic plays rj_enter", run.log);
        // Newbie Village's first track (MapInfo.csv's music columns).
        Assert.Contains("audio: Music plays bgm_village", run.log);
    }

    [Fact]
    public void TheCampWarsGuideExitAsksFirstAndLeavesTheCopy()
    {
        run.Passed(33);
    }
}

/// <summary>
/// The cross-server hall's arena fight of two players, as host/examples/arena-a.txt and arena-b.txt type them: two hosts,
/// each in a process of its own, against one server stand-in that holds their roles (Ivy of level 10, the leader of a
/// clan, Elm, with 4 of the day's 5 fights made; Jon of level 3); the second starts once the first has left the arena's queue (the first then waits for it
/// on the map).
/// </summary>
[Collection("Engine")]
public class ActivitiesArenaTests : IClassFixture<ActivitiesArenaTests.Run>
{
    public class Run
    {
        public readonly ExampleScript a;
        public readonly ExampleScript b;
        public readonly ServerStandIn.Role ivy;

        public Run()
        {
            ServerStandIn.GameServerStandIn s = ServerStandIn.GameServerStandIn.Start(Path.Combine(ConfigTests.RepoRoot(), "stubs", "server"), 0, 0);
            try
            {
                List<ServerStandIn.Role> roles = new List<ServerStandIn.Role>();
                lock (s.world)
                    foreach ((string account, string name, uint level) in new[] { ("ivy", "Ivy", 10u), ("jon", "Jon", 3u) })
                    {
                        s.world.Register(account, "secret1");
                        s.world.CreateRole(s.world.Login(account, "secret1"), 1, name, 1, 0, 1, out ServerStandIn.Role role);
                        role.level = level;
                        roles.Add(role);
                    }
                lock (s.world)
                {
                    s.world.AddItem(roles[0], 869, 1);
                    s.world.CreateClan(roles[0], 869, "Elm", out _, out _);
                    ServerStandIn.GameSession.MissionsOf(roles[0]).entries[5] = 4;
                }
                System.Threading.Tasks.Task<ExampleScript> first = System.Threading.Tasks.Task.Run(() => new ExampleScript("arena-a.txt", "--server", s.BaseUrl));
                bool queued = false;
                for (int i = 0; i < 60000 && !first.IsCompleted; i++)
                {
                    bool waiting;
                    lock (s.world)
                        waiting = s.world.ArenaQueue(1).Exists(w => w.cid == roles[0].cid);
                    if (queued && !waiting)
                        break;
                    queued |= waiting;
                    System.Threading.Thread.Sleep(2);
                }
                b = new ExampleScript("arena-b.txt", "--server", s.BaseUrl);
                a = first.Result;
                ivy = roles[0];
            }
            finally
            {
                s.Stop();
            }
        }
    }

    readonly Run run;

    public ActivitiesArenaTests(Run run)
    {
        this.run = run;
    }

    [Fact]
    public void TheArenasMatchButtonQueuesTheRoleAndItsCancelLeavesTheQueue()
    {
        run.a.Passed(1);
    }

    [Fact]
    public void TwoRolesInTheArenasQueueAreMatchedEachSeesTheOtherAndBothEnterTheFightsCopy()
    {
        run.a.Passed(2);
        run.b.Passed(2);
    }

    [Fact]
    public void TheArenaFightEndsWithTheWinAndTheLossShownAndBothRecordsCountIt()
    {
        run.a.Passed(3);
        run.b.Passed(3);
    }

    [Fact]
    public void ALossesEndScreenShowsNotTheWinsCaption()
    {
        Assert.DoesNotContain("Dungeon cleared!", run.b.LabelsAfter("wait 600 pad_CopyEnd/loseLabel = Defeated"));
    }

    [Fact]
    public void TheDaysWinTaskMadeIsClaimedOnceForItsHonourAndWeekPoints()
    {
        run.a.Passed(4);
    }

    [Fact]
    public void TheArenasFightsBuyIsRefusedWhileTheFightLevelsShareHasFightsLeft()
    {
        run.a.Passed(7);
    }

    [Fact]
    public void AFightIsBoughtAtTheLevelsPriceOnceTheDaysAreUsedUpAndFoughtAndABuyPastThePlanIsRefused()
    {
        run.a.Passed(8);
        run.b.Passed(8);
        Assert.Equal(5u, run.ivy.bndyb);
    }

    [Fact]
    public void TheHallsShopButtonOpensTheShopOnItsSecondTabAndItsCloseClosesIt()
    {
        run.a.Passed(9);
        Assert.DoesNotContain("Pad_OnlineShop/", run.a.LabelsAfter("click UI Root/Camera/Pad_OnlineShop/btn_close"));
    }

    [Fact]
    public void TheBossHuntTakesARoleOfItsRowsLevelAndItsRefusalSaysWhy()
    {
        run.a.Passed(5);
    }

    [Fact]
    public void TheCityWarGuidesGoButtonTakesTheRoleToItsGoalsCaptain()
    {
        run.a.Passed(6);
    }
}

namespace ServerStandIn
{
    /// <summary>
    /// The server stand-in's rules that the Taiji board's and the seven-day goals' jobs rest on, on a new role of its
    /// shipped settings and tables (general.cxml chess_game 1: 3 rolls, awards on squares 1, 10 and 49 of 49).
    /// </summary>
    public class ActivityRulesTests
    {
        static World NewWorld(out Role role)
        {
            string folder = Path.Combine(ConfigTests.RepoRoot(), "stubs", "server");
            Settings settings = Settings.Load(Path.Combine(folder, "data", "settings.json"));
            World world = new World(settings, Path.GetFullPath(Path.Combine(folder, settings.tables)));
            world.Register("alice", "secret1");
            world.CreateRole(world.Login("alice", "secret1"), 1, "Alpha", 1, 0, 0, out role);
            return world;
        }

        /// <summary>
        /// A copy refused for the role's level says so (ERR_LEVEL_CHECK, not the -410 of no entries left): the Boss
        /// Hunt's (level.cxml 120, from level 10) for a role of level 1; at level 10 it is made.
        /// </summary>
        [Fact]
        public void ACopyRefusedForTheRolesLevelSaysSo()
        {
            GameServerStandIn server = GameServerStandIn.Start(Path.Combine(ConfigTests.RepoRoot(), "stubs", "server"));
            using System.Net.Sockets.Socket socket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork,
                System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
            try
            {
                CombatTests.Receive(TwoPlayersTests.Enter(server, "Ivo", socket), new NetSocket.Request.s2c_monster_enter_zone());
                socket.Send(new NetSocket.Request.c2s_create_lvl { ltpid = 120, diff_lvl = 1 }.writebyte());
                Assert.Equal(World.ERR_LEVEL_CHECK, CombatTests.Receive(socket, new NetSocket.Request.s2c_lvl_err_msg()).res);
                lock (server.world)
                    server.world.RoleNamed(1, "Ivo").level = 10;
                socket.Send(new NetSocket.Request.c2s_create_lvl { ltpid = 120, diff_lvl = 1 }.writebyte());
                Assert.NotEqual(0u, CombatTests.Receive(socket, new NetSocket.Request.s2c_create_lvl_res()).llid);
            }
            finally
            {
                server.Stop();
            }
        }

        /// <summary>
        /// A city war's copy won (level.cxml 701, fought for territory 2) takes the territory for the winner's clan, whose
        /// wins in a row count on until another clan takes it; a role of no clan and a copy of no city war take none.
        /// </summary>
        [Fact]
        public void ACityWarWonTakesItsTerritoryForTheWinnersClanAndCountsItsWinsInARow()
        {
            Role role;
            World world = NewWorld(out role);
            Assert.False(world.WinTerritory(role, 701));
            world.Register("bob", "secret1");
            Role other;
            world.CreateRole(world.Login("bob", "secret1"), 1, "Bravo", 1, 0, 0, out other);
            Clan mine, theirs;
            foreach (Role r in new[] { role, other })
                world.AddItem(r, 869, 1);
            world.CreateClan(role, 869, "Oak", out mine, out _);
            world.CreateClan(other, 869, "Elm", out theirs, out _);
            Assert.False(world.WinTerritory(role, 101));
            Assert.True(world.WinTerritory(role, 701));
            Assert.True(world.WinTerritory(role, 701));
            Assert.Equal((mine.id, 2u), world.territories[2]);
            Assert.True(world.WinTerritory(other, 701));
            Assert.Equal((theirs.id, 1u), world.territories[2]);
            Assert.False(world.territories.ContainsKey(4));
        }

        /// <summary>
        /// The seven-day goals (seven_target.cxml) on a new role (level 1, day 0): a goal's award is taken once, only
        /// when the role's progress reaches it; a login award only for a day reached, once.
        /// </summary>
        [Fact]
        public void ASevenDayAwardIsTakenOnceAndOnlyWhenReached()
        {
            Role role;
            World world = NewWorld(out role);
            Assert.Equal(0u, World.SevenToday(role));
            List<BagItem> awards = new List<BagItem>();
            Assert.Null(world.ClaimSevenGoal(role, 1, "", 3, awards));
            Assert.Equal("1_1_0", world.ClaimSevenGoal(role, 1, "", 1, awards));
            Assert.Null(world.ClaimSevenGoal(role, 1, "", 1, awards));
            Assert.Equal(new[] { 1002u }, awards.ConvertAll(a => a.tpid));
            Assert.False(world.ClaimSevenLogin(role, 1, awards));
            Assert.True(world.ClaimSevenLogin(role, 0, awards));
            Assert.False(world.ClaimSevenLogin(role, 0, awards));
            Assert.Equal(new[] { 1002u, 1001u }, awards.ConvertAll(a => a.tpid));
        }

        /// <summary>
        /// A login day's gift (c2s_award tp 6; day 1 of the client general's loginbonus: from level 2; day_awd.cxml,
        /// day 1: 2 Lucky Tickets) on the server's first day: refused below the day's level and for another day, taken once.
        /// </summary>
        [Fact]
        public void ALoginDaysGiftIsTakenOnItsDayFromItsLevelOnce()
        {
            World world = NewWorld(out Role role);
            List<BagItem> awards = new List<BagItem>();
            Assert.False(world.ClaimLoginDay(role, 1, awards));
            role.level = 3;
            Assert.False(world.ClaimLoginDay(role, 2, awards));
            Assert.True(world.ClaimLoginDay(role, 1, awards));
            Assert.False(world.ClaimLoginDay(role, 1, awards));
            Assert.Equal(new[] { 1003u }, awards.ConvertAll(a => a.tpid));
        }

        /// <summary>
        /// The target activities of general.cxml awdact: the new-server wolf hunt (1, target 1: one Grey Wolf) is refused
        /// before the kill, taken once after it, kills of other monsters not its; the festival's growth goal (51: level
        /// 2) is refused below that level.
        /// </summary>
        [Fact]
        public void ATargetAwardIsTakenOnceAndOnlyWhenTheTargetIsMade()
        {
            Role role;
            World world = NewWorld(out role);
            List<BagItem> awards = new List<BagItem>();
            JsonElement hunt = world.AwdActs()[0].GetProperty("target").GetProperty("1");
            Assert.False(world.CountKill(role, 3002));
            Assert.Equal(1u, world.KillsLeft(role, hunt, out uint monid));
            Assert.Equal(3001u, monid);
            Assert.False(world.ClaimTarget(role, 1, 1, awards));
            Assert.True(world.CountKill(role, 3001));
            Assert.Equal(0u, world.KillsLeft(role, hunt, out monid));
            Assert.False(world.ClaimTarget(role, 1, 2, awards));
            Assert.True(world.ClaimTarget(role, 1, 1, awards));
            Assert.False(world.ClaimTarget(role, 1, 1, awards));
            Assert.False(world.ClaimTarget(role, 51, 1, awards));
            role.level = 2;
            Assert.True(world.ClaimTarget(role, 51, 1, awards));
            Assert.Equal(new[] { 1002u, 1001u }, awards.ConvertAll(a => a.tpid));
        }

        /// <summary>
        /// The PvP ladder: roles join it by level (the older first of a level); a challenge is only of the roles above,
        /// five a day, and a win takes the other's place, a loss keeps both; its rank's award (general.cxml olarena_rankawd, ranks
        /// 0..9) is taken once.
        /// </summary>
        [Fact]
        public void TheLadderRanksByLevelAndByChallengesWonAndItsAwardIsTakenOnce()
        {
            Role role, other, strong;
            World world = NewWorld(out role);
            world.CreateRole(world.Login("alice", "secret1"), 1, "Beta", 1, 0, 0, out other);
            world.CreateRole(world.Login("alice", "secret1"), 1, "Gamma", 1, 0, 0, out strong);
            strong.level = 9;
            Assert.Equal(new uint[] { 1, 0, 2 }, new[] { role, strong, other }.Select(r => world.LadderRank(r)));
            Assert.Equal(new[] { role, strong }, world.Challengers(other));
            Assert.Null(world.Challenge(role, 2, out bool win));
            Assert.Same(strong, world.Challenge(role, 0, out win));
            Assert.False(win);
            Assert.Equal(1u, world.LadderRank(role));
            Assert.Same(role, world.Challenge(other, 1, out win));
            Assert.True(win);
            Assert.Equal(new uint[] { 2, 1 }, new[] { role, other }.Select(r => world.LadderRank(r)));
            World.LadderFight fight = world.LadderFights(role)[1];
            Assert.True(!fight.attack && !fight.win && fight.rankOld == 1 && fight.rankNew == 2);
            // Five challenges a day (general.cxml game olarena_day_plunder_cnt), each of the day counted (the cooldown
            // cleared before each).
            Assert.Equal(4u, world.ChallengesLeft(role));
            role.yb = 100;
            for (int i = 0; i < 4; i++)
            {
                world.ClearLadderCd(role);
                Assert.Same(strong, world.Challenge(role, 0, out win));
            }
            Assert.Null(world.Challenge(role, 0, out win));
            List<BagItem> awards = new List<BagItem>();
            Assert.True(world.ClaimLadderAward(role, awards));
            Assert.True(world.LadderAwardTaken(role));
            Assert.False(world.ClaimLadderAward(role, awards));
            Assert.Equal(new[] { 1001u, 1002u }, awards.ConvertAll(a => a.tpid));
        }

        /// <summary>
        /// An arena's fights (level.cxml arena 1, from init_pt 1000): the stronger wins, striking first or not; both
        /// records count each fight, the winner 20 points up and a win more in a row, the loser 20 down (to 0 at most)
        /// and its wins in a row ended.
        /// </summary>
        [Fact]
        public void AnArenaFightCountsForBothAndTakesTheLosersPointsDownToZero()
        {
            World world = NewWorld(out Role role);
            world.CreateRole(world.Login("alice", "secret1"), 1, "Beta", 1, 0, 0, out Role strong);
            strong.level = 9;
            Assert.Same(strong, world.ArenaFight(1, role, strong));
            Assert.Same(strong, world.ArenaFight(1, strong, role));
            World.ArenaRecord mine = world.ArenaOf(role, 1), theirs = world.ArenaOf(strong, 1);
            Assert.Equal((2u, 0u, 2u, 960), (mine.fcnt, mine.win, mine.lose, mine.pt));
            Assert.Equal((2u, 2u, 2u, 1040), (theirs.fcnt, theirs.win, theirs.cwin, theirs.pt));
            mine.pt = 10;
            mine.cwin = 3;
            world.ArenaFight(1, role, strong);
            Assert.Equal((0u, 0), (mine.cwin, mine.pt));
        }

        /// <summary>
        /// The ladder's ingot costs (general.cxml game): each challenge adds 330 s of cooldown, and over 900 s left it
        /// locks the challenges; clearing it costs an ingot a whole minute left. Challenges are bought at 5 ingots, two a
        /// day. Each is refused for too few ingots, and paid only when taken.
        /// </summary>
        [Fact]
        public void TheCooldownLocksAtItsLimitAndIngotsClearItOrBuyChallengesUpToTheDaysLimit()
        {
            Role role, strong;
            World world = NewWorld(out role);
            world.CreateRole(world.Login("alice", "secret1"), 1, "Beta", 1, 0, 0, out strong);
            strong.level = 9;
            Assert.Equal(World.ERR_REFUSED, world.ClearLadderCd(role));
            for (int i = 0; i < 3; i++)
            {
                Assert.False(world.LadderLocked(role));
                Assert.Same(strong, world.Challenge(role, 0, out bool win));
            }
            Assert.True(world.LadderLocked(role));
            Assert.Null(world.Challenge(role, 0, out _));
            Assert.Equal(2u, world.ChallengesLeft(role));
            role.yb = 10;
            Assert.Equal(World.ERR_REFUSED, world.ClearLadderCd(role));
            role.yb = 25;
            Assert.Equal(16, world.ClearLadderCd(role));
            Assert.Equal(9u, role.yb);
            Assert.False(world.LadderLocked(role));
            Assert.Equal(World.ERR_REFUSED, world.BuyChallenges(role, 3));
            Assert.Equal(World.ERR_REFUSED, world.BuyChallenges(role, 2));
            Assert.Equal(5, world.BuyChallenges(role, 1));
            Assert.Equal(World.ERR_REFUSED, world.BuyChallenges(role, 1));
            Assert.Equal(4u, role.yb);
            Assert.Equal(3u, world.ChallengesLeft(role));
        }

        /// <summary>
        /// The dice board (general.cxml richman: 1 roll a day, 10 minutes' wait a roll, locked past 5; 16 squares, 2-15 a
        /// Mana Potion each): a roll walks the role at most to the end square, and the next waits for the walk, a roll
        /// left and the wait; the square's award comes with the walk. Bound-ingot buys stop at the day's one; the wait's
        /// clear costs 2 ingots a minute begun. Each refusal takes nothing.
        /// </summary>
        [Fact]
        public void TheDiceBoardRollsOnlyWithARollLeftTheWalkDoneAndTheWaitUnderItsLimit()
        {
            World world = NewWorld(out Role role);
            World.DiceBoard board = world.Dice(role);
            uint num = world.RollDice(role);
            Assert.Equal(1 + num, board.movTo);
            Assert.Equal(0u, world.RollDice(role));
            List<BagItem> awards = new List<BagItem>();
            Assert.True(world.DiceWalked(role, awards));
            Assert.Equal(1002u, Assert.Single(awards).tpid);
            Assert.False(world.DiceWalked(role, awards));
            Assert.Equal(5, world.BuyRolls(role, 1, true));
            Assert.Equal(World.ERR_REFUSED, world.BuyRolls(role, 1, true));
            Assert.Equal(0u, world.RollDice(role));
            role.yb = 19;
            Assert.Equal(World.ERR_REFUSED, world.ClearDiceCd(role));
            role.yb = 25;
            Assert.Equal(20, world.ClearDiceCd(role));
            Assert.Equal(World.ERR_REFUSED, world.ClearDiceCd(role));
            board.step = 15;
            Assert.NotEqual(0u, world.RollDice(role));
            Assert.Equal(16u, board.movTo);
            board.left = 1;
            board.nextThrow = 0;
            world.DiceWalked(role, awards);
            Assert.Equal((0u, 5u), (world.RollDice(role), role.bndyb));
        }

        /// <summary>
        /// The camp war (level.cxml 501, kp_pt 10) ranks the server's roles with points, the most first and the older first
        /// at equal points, roles without points or of another server not at all; 601 is the world-level war, 501 not.
        /// </summary>
        [Fact]
        public void TheCampWarRanksTheServersRolesWithPointsTheMostFirst()
        {
            Role role, other, elsewhere;
            World world = NewWorld(out role);
            world.CreateRole(world.Login("alice", "secret1"), 1, "Beta", 1, 0, 0, out other);
            world.CreateRole(world.Login("alice", "secret1"), 2, "Gamma", 1, 0, 0, out elsewhere);
            Assert.Empty(world.CampWarRanks(1));
            uint points = world.LevelNumber(501, "kp_pt");
            Assert.Equal(10u, points);
            world.AddCampPoints(other, points);
            world.AddCampPoints(elsewhere, points);
            Assert.Equal(new[] { other }, world.CampWarRanks(1));
            world.AddCampPoints(role, points);
            Assert.Equal(new[] { role, other }, world.CampWarRanks(1));
            world.AddCampPoints(other, points);
            Assert.Equal(new[] { other, role }, world.CampWarRanks(1));
            Assert.Equal(0u, world.LevelNumber(101, "kp_pt"));
            Assert.True(world.IsWorldLevelWar(601));
            Assert.False(world.IsWorldLevelWar(501));
        }

        /// <summary>
        /// The camp war's awards (level.cxml 501's pvp: places 1-3 of the server, 1-6 of the winning camp): none before a
        /// war ends; the place's award also for a role of the losing camp, the camp's only for the camp with more points;
        /// each once a war, due again once another war ends.
        /// </summary>
        [Fact]
        public void TheCampWarsAwardsAreDueOnceAWarAndTheCampsOnlyToTheWinningCamp()
        {
            Role role, other;
            World world = NewWorld(out role);
            world.CreateRole(world.Login("alice", "secret1"), 1, "Beta", 1, 0, 0, out other);
            role.camp = 1;
            other.camp = 2;
            world.AddCampPoints(role, 20);
            world.AddCampPoints(other, 10);
            List<BagItem> awards = new List<BagItem>();
            Assert.False(world.ClaimCampAward(role, 501, false, awards));
            world.campWarEnded[1] = 1;
            Assert.False(world.ClaimCampAward(other, 501, true, awards));
            Assert.True(world.ClaimCampAward(other, 501, false, awards));
            Assert.True(world.ClaimCampAward(role, 501, true, awards));
            Assert.False(world.ClaimCampAward(role, 501, true, awards));
            Assert.True(world.ClaimCampAward(role, 501, false, awards));
            Assert.False(world.ClaimCampAward(role, 501, false, awards));
            world.campWarEnded[1] = World.Now() + 1;
            Assert.True(world.ClaimCampAward(role, 501, true, awards));
            Assert.Equal(new[] { 1001u, 1002u, 1001u, 1002u }, awards.ConvertAll(a => a.tpid));
        }

        /// <summary>
        /// The arena's awards: the division award (general.cxml arena_grade_awd) only for a role with a record whose
        /// points at the day's start (level.cxml arena 1: init_pt 1000) its row holds, once a day, its week points this
        /// week's; the week's award (w_hexp_rnk_awd) by the role's place among the server's roles with points (the older
        /// first at equal points: place 1, 5 potions; place 2, 3), once.
        /// </summary>
        [Fact]
        public void TheArenasDivisionAwardIsTakenOnceADayAndTheWeeksAwardGoesByPlace()
        {
            Role role, other;
            World world = NewWorld(out role);
            world.CreateRole(world.Login("alice", "secret1"), 1, "Beta", 1, 0, 0, out other);
            uint week = World.Week(World.Now());
            Assert.False(world.ClaimGradeAward(role, 1, out _, out _));
            Assert.Null(world.ArenaOf(role, 2));
            Assert.Equal(1000, world.ArenaOf(role, 1).ptYest);
            Assert.False(world.ClaimGradeAward(role, 2, out _, out _));
            Assert.False(world.WeekAwardDue(role, week));
            Assert.True(world.ClaimGradeAward(role, 1, out uint honour, out uint points));
            Assert.Equal((20u, 50u), (honour, points));
            Assert.False(world.ClaimGradeAward(role, 1, out _, out _));
            world.ArenaOf(other, 1);
            Assert.True(world.ClaimGradeAward(other, 1, out _, out _));
            Assert.Equal(new[] { role, other }, world.WeekRanks(1, week));
            List<BagItem> awards = new List<BagItem>();
            Dictionary<uint, uint> otherHeld = World.Counts(other), roleHeld = World.Counts(role);
            Assert.True(world.ClaimWeekAward(other, week, awards));
            Assert.False(world.ClaimWeekAward(other, week, awards));
            Assert.True(world.WeekAwardDue(role, week));
            Assert.True(world.ClaimWeekAward(role, week, awards));
            Assert.False(world.WeekAwardDue(role, week));
            // Onto the stacks that each role held: the second place's 3, the first's 5.
            Assert.Equal(new[] { 3u, 5u }, new[] { awards[0].cnt - otherHeld.GetValueOrDefault(awards[0].id), awards[1].cnt - roleHeld.GetValueOrDefault(awards[1].id) });
        }

        /// <summary>
        /// The day's win task (general.cxml arena_cwin_awd: 1 win, 10 honour and 10 week points) only once its wins are
        /// made today, once; as the day turns (the counts kept yesterday), the day's counts start over: the arena's fights
        /// of the day, its points at the day's start (the points now), its awards of the day, the Taiji board's rolls.
        /// </summary>
        [Fact]
        public void AtTheDaysTurnTheDaysCountsStartOver()
        {
            World world = NewWorld(out Role role);
            world.CreateRole(world.Login("alice", "secret1"), 1, "Beta", 1, 0, 0, out Role weak);
            role.level = 9;
            Assert.False(world.ClaimWinTask(role, 1, out _, out _));
            world.ArenaFight(1, role, weak);
            Assert.False(world.ClaimWinTask(role, 3, out _, out _));
            Assert.True(world.ClaimWinTask(role, 1, out uint honour, out uint points));
            Assert.Equal((10u, 10u), (honour, points));
            Assert.False(world.ClaimWinTask(role, 1, out _, out _));
            Assert.True(world.ClaimGradeAward(role, 1, out _, out _));
            world.RollTaiji(role, new List<uint>(), new List<BagItem>());
            Assert.Equal(1u, world.DayCwin(role));
            world.Arena(role).day--;
            world.Taiji(role).day--;
            World.ArenaRecord record = world.ArenaOf(role, 1);
            Assert.Equal((0u, 0u, 0u, 1020, 1u), (record.dayFights, record.dayWins, record.dayCwin, record.ptYest, record.win));
            Assert.Equal(0u, world.DayCwin(role));
            Assert.False(world.GradeAwardTaken(role));
            Assert.Empty(world.Arena(role).winTasksTaken);
            Assert.Equal(3u, world.Taiji(role).tcnt);
        }

        /// <summary>
        /// The arena's match row (level.cxml arena 1: diffpt 200, difflvl 10, waittm 60): a check-in is matched with the
        /// first role waiting whose points and level are near enough, or that has waited the row's time; else it waits.
        /// </summary>
        [Fact]
        public void TheArenaMatchesTheFirstWaitingRoleThatItsMatchRowTakes()
        {
            World world = NewWorld(out Role high);
            high.level = 30;
            Role[] low = new Role[3];
            for (int i = 0; i < low.Length; i++)
                world.CreateRole(world.Login("alice", "secret1"), 1, "Low" + i, 1, 0, 0, out low[i]);
            low[1].level = 5;
            world.ArenaOf(low[2], 1).pt = 1300;
            Assert.Equal(0u, world.ArenaMatch(1, high, cid => true));
            Assert.Equal(0u, world.ArenaMatch(1, low[0], cid => true));
            Assert.Equal(low[0].cid, world.ArenaMatch(1, low[1], cid => true));
            Assert.Equal(0u, world.ArenaMatch(1, low[2], cid => true));
            world.ArenaQueue(1)[0] = (high.cid, World.Now() - 60);
            Assert.Equal(high.cid, world.ArenaMatch(1, low[0], cid => cid != low[2].cid));
            Assert.Empty(world.ArenaQueue(1));
        }

        [Fact]
        public void EachRollAwardsOnlyTheSquaresPassedAndTheRollsRunOutAtTheBoardsMaxTime()
        {
            Role role;
            World world = NewWorld(out role);
            World.TaijiBoard board = world.Taiji(role);
            Assert.Equal(3u, board.tcnt);
            List<uint> allPassed = new List<uint>();
            Func<uint, long> held = tpid => role.bag.Where(i => i.tpid == tpid).Sum(i => (long)i.cnt);
            long mana = held(1002), healing = held(1001);
            for (uint roll = 0; roll < 3; roll++)
            {
                uint from = board.pos;
                List<uint> passed = new List<uint>();
                List<BagItem> awards = new List<BagItem>();
                uint step = world.RollTaiji(role, passed, awards);
                Assert.InRange(step, 1u, 6u);
                Assert.Equal(from + step, board.pos);
                Assert.All(passed, index => Assert.InRange(index, from + 1, board.pos));
                allPassed.AddRange(passed);
            }
            // Square 1 on the first roll; square 10 once the three rolls reach it.
            Assert.Equal(board.pos >= 10 ? new uint[] { 1, 10 } : new uint[] { 1 }, allPassed);
            // Their awards onto the bag's stacks: a Mana Potion, and 2 Healing Potions at square 10.
            Assert.Equal((mana + 1, healing + (board.pos >= 10 ? 2 : 0)), (held(1002), held(1001)));
            Assert.Equal(0u, board.tcnt);
            Assert.Equal(0u, world.RollTaiji(role, new List<uint>(), new List<BagItem>()));
            Assert.Equal((mana + 1, healing + (board.pos >= 10 ? 2 : 0)), (held(1002), held(1001)));
        }
    }
}
