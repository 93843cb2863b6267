using System.IO;
using System.Threading.Tasks;
using ServerStandIn;
using Xunit;

/// <summary>
/// The commerce jobs, as the example script (host/examples/Commerce.txt) types them against the server stand-in: the
/// script runs once, and each job's test checks the commands of its part ("# N." and what follows) did what they say.
/// </summary>
[Collection("Engine")]
public class CommerceTests : IClassFixture<CommerceTests.Run>
{
    public class Run : ExampleScript
    {
        /// <summary>The game's log of the run (where the platform's payment stand-in says how it answered).</summary>
        public readonly string log;

        public Run() : this(Path.GetTempFileName())
        {
        }

        Run(string logFile) : base("Commerce.txt", "--log", logFile)
        {
            log = File.ReadAllText(logFile);
            File.Delete(logFile);
        }
    }

    readonly Run run;

    public CommerceTests(Run run)
    {
        this.run = run;
    }

    /// <summary>A server stand-in's world with the shipped settings and tables.</summary>
    internal static World NewWorld()
    {
        string folder = Path.Combine(ConfigTests.RepoRoot(), "stubs", "server");
        Settings settings = Settings.Load(Path.Combine(folder, "data", "settings.json"));
        return new World(settings, Path.GetFullPath(Path.Combine(folder, settings.tables)));
    }

    /// <summary>
    /// An example script run on a server of the test's own, whose world prepare sets up first (the server stops after
    /// the run: its world stays as the run left it).
    /// </summary>
    internal static ExampleScript OnServer(string script, System.Action<World> prepare)
    {
        GameServerStandIn s = GameServerStandIn.Start(Path.Combine(ConfigTests.RepoRoot(), "stubs", "server"), 0, 0);
        try
        {
            lock (s.world)
                prepare(s.world);
            return new ExampleScript(script, "--server", s.BaseUrl);
        }
        finally
        {
            s.Stop();
        }
    }

    /// <summary>What the part's last "labels" command printed: the labels shown as the part ends.</summary>
    internal static string LastLabels(ExampleScript script, int part)
    {
        string text = script.output.Substring(script.output.IndexOf("> # " + part + "."));
        // (The next part's header: a header's later lines, "> #    ...", are no part's.)
        System.Text.RegularExpressions.Match header = System.Text.RegularExpressions.Regex.Match(text, @"\n> # \d+\.");
        int next = header.Success ? header.Index : -1;
        text = text.Substring(text.LastIndexOf("> labels", next < 0 ? text.Length - 1 : next) + 8);
        return text.Substring(0, text.IndexOf("\n> ") < 0 ? text.Length : text.IndexOf("\n> "));
    }

    /// <summary>A new account's new role in the world.</summary>
    internal static Role NewRole(World world, string account, string name)
    {
        Role role;
        world.Register(account, "secret1");
        world.CreateRole(world.Login(account, "secret1"), 1, name, 1, 0, 0, out role);
        return role;
    }

    [Fact]
    public void TheMerchantsErrandOnTheTrackOpensHisShopPageWhereHisGoodsSell()
    {
        run.Passed(1);
    }

    [Fact]
    public void TheShopSellsATypedCountForIngotsAndRefusesTooFewOnce()
    {
        run.Passed(0);
        run.Passed(2);
    }

    [Fact]
    public void TheLotteryDrawsForIngotsIntoThePrizeStoreAndItsPrizesGoToTheBag()
    {
        run.Passed(3);
    }

    [Fact]
    public void TheLotterysPrizeTipHidesItsCellsAsItCloses()
    {
        Assert.DoesNotContain("tipItemsParent/", run.LabelsAfter("Pad_Lottery/tipPanel/btn_close"));
    }

    [Fact]
    public void TheGiftBagSignsInForTheDayClaimsItsBoxAndRedeemsAGiftCodeOnce()
    {
        run.Passed(6);
    }

    /// <summary>
    /// The stand-in's rule the sign-in box rests on: general.cxml's box of one signed day (a Healing Potion) is not given
    /// before the role signs in, then once, and not again.
    /// </summary>
    [Fact]
    public void ASignInBoxWaitsForItsSignedDaysAndIsGivenOnce()
    {
        World world = NewWorld();
        Role role = NewRole(world, "alice", "Alpha");
        Assert.Null(world.ClaimSignBox(role, 1));
        world.SignIn(role);
        ServerStandIn.BagItem potion = Assert.Single(world.ClaimSignBox(role, 1));
        Assert.Equal(1001u, potion.tpid);
        Assert.Null(world.ClaimSignBox(role, 1));
        Assert.Null(world.ClaimSignBox(role, 2));
        Assert.Equal(new[] { 1u }, world.FetchedSignBoxes(role));
    }

    [Fact]
    public void TheGiftBagsDailyActivitiesGivePointsForBoundIngotsSpentAndTheirAwardBoxIsClaimed()
    {
        run.Passed(7);
    }

    /// <summary>
    /// The stand-in's daily activity rules: bound ingots spent count towards "Spend 10 bound ingots", whose 20 points
    /// come once, when the count is reached; the award box of 20 points is not given before, then once.
    /// </summary>
    [Fact]
    public void AnActivityGivesItsPointsOnceAndTheAwardBoxWaitsForThem()
    {
        World world = NewWorld();
        Role role = NewRole(world, "alice", "Alpha");
        Assert.False(world.CountDaily(role, "costbndyb", 5));
        Assert.Null(world.ClaimDailyAward(role, 1));
        Assert.True(world.CountDaily(role, "costbndyb", 5));
        Assert.False(world.CountDaily(role, "costbndyb", 5));
        Assert.Equal(20u, role.dmispt);
        ServerStandIn.BagItem potions = Assert.Single(world.ClaimDailyAward(role, 1));
        Assert.Equal(1002u, potions.tpid);
        Assert.Null(world.ClaimDailyAward(role, 1));
    }

    [Fact]
    public void TheGiftBagsExchangeSpendsActivityPointsOnceAndRefusesTooFew()
    {
        run.Passed(8);
    }

    [Fact]
    public void TheLotteryTakesItsTicketInPlaceOfIngots()
    {
        run.Passed(9);
    }

    /// <summary>
    /// The stand-in's draw with the ticket (lottery 1's costitm): it takes the ticket and no ingots, and is refused
    /// without one (the ingots untouched); a draw of a count whose row names no item is refused with it.
    /// </summary>
    [Fact]
    public void ADrawWithTheTicketTakesItInPlaceOfIngots()
    {
        World world = NewWorld();
        Role role = NewRole(world, "alice", "Alpha");
        world.AddItem(role, 1003, 1);
        System.Collections.Generic.List<ServerStandIn.BagItem> used = new System.Collections.Generic.List<ServerStandIn.BagItem>(), prizes;
        Assert.Equal(World.ERR_REFUSED, world.Draw(role, 1, 10, true, used, out prizes));
        Assert.Equal(0, world.Draw(role, 1, 1, true, used, out prizes));
        Assert.Equal(0u, Assert.Single(used).cnt);
        Assert.DoesNotContain(role.bag, i => i.tpid == 1003);
        Assert.Single(world.TempStore(role));
        Assert.Equal(World.ERR_REFUSED, world.Draw(role, 1, 1, true, used, out prizes));
        Assert.Equal(25u, role.yb);
        Assert.Equal(5, world.Draw(role, 1, 1, false, used, out prizes));
        Assert.Equal(20u, role.yb);
    }

    [Fact]
    public void DestinyDrawsFreeCardsIntoTheBagAndItsPointsExchangeOnceThenADrawCostsIngots()
    {
        run.Passed(10);
    }

    /// <summary>
    /// The stand-in's destiny rules: the day's first draw is free, the next is paid in ingots; no draw while cards wait
    /// to be taken, none with too few ingots, none past the day's draws; taking the cards gives their stacks and the
    /// draw's points once.
    /// </summary>
    [Fact]
    public void DestinyDrawsOnceFreeThenForIngotsUpToTheDaysDraws()
    {
        World world = NewWorld();
        Role role = NewRole(world, "alice", "Alpha");
        uint points;
        Assert.Equal(0, world.DrawDestiny(role));
        Assert.Equal(World.ERR_REFUSED, world.DrawDestiny(role));
        Assert.Equal(5, world.TakeDestiny(role, out points).Count);
        Assert.Equal(10u, points);
        Assert.Empty(world.TakeDestiny(role, out points));
        Assert.Equal(0u, points);
        Assert.Equal(5, world.DrawDestiny(role));
        Assert.Equal(25u - 5, role.yb);
        world.TakeDestiny(role, out points);
        role.yb = 4;
        Assert.Equal(World.ERR_REFUSED, world.DrawDestiny(role));
        role.yb = 25;
        Assert.Equal(5, world.DrawDestiny(role));
        world.TakeDestiny(role, out points);
        Assert.Equal(World.ERR_REFUSED, world.DrawDestiny(role));
        Assert.Equal(30u, world.DestinyOf(role).points);
    }

    /// <summary>
    /// The stand-in's card changes: a card into one of the draw's prizes for an ingot, none without cards, ingots, such a
    /// card or such a prize; all the cards not of it yet for an ingot each, the first only for a VIP role; the log keeps
    /// the cards taken, those after the client's last.
    /// </summary>
    [Fact]
    public void DestinyChangesCardsIntoItsPrizesForIngotsAndLogsTheCardsTaken()
    {
        World world = NewWorld();
        Role role = NewRole(world, "alice", "Alpha");
        Assert.Equal(World.ERR_REFUSED, world.ChangeDestiny(role, 0, 1001, false));
        world.DrawDestiny(role);
        System.Collections.Generic.List<ServerStandIn.BagItem> cards = world.DestinyOf(role).cards;
        Assert.Equal(World.ERR_REFUSED, world.ChangeDestiny(role, 1, 2001, false));
        Assert.Equal(World.ERR_REFUSED, world.ChangeDestiny(role, 5, 1002, false));
        Assert.Equal(1, world.ChangeDestiny(role, 1, 1002, false));
        Assert.Equal(1002u, cards[1].tpid);
        cards.ForEach(c => c.tpid = 1001);
        cards[2].tpid = 1003;
        Assert.Equal(3, world.ChangeDestiny(role, 0, 1003, true));
        Assert.Equal(new uint[] { 1001, 1003, 1003, 1003, 1003 }, cards.ConvertAll(c => c.tpid));
        world.SetVip(role, 1);
        Assert.Equal(1, world.ChangeDestiny(role, 0, 1003, true));
        Assert.Equal(World.ERR_REFUSED, world.ChangeDestiny(role, 0, 1003, true));
        role.yb = 0;
        Assert.Equal(World.ERR_REFUSED, world.ChangeDestiny(role, 0, 1002, false));
        uint points;
        world.TakeDestiny(role, out points);
        Assert.Equal(5, world.LotteryLogs(World.Destiny, 0).Count);
        Assert.Equal(new uint[] { 4, 5 }, world.LotteryLogs(World.Destiny, 3).ConvertAll(l => l.id));
        Assert.Empty(world.LotteryLogs(1, 0));
    }

    [Fact]
    public void TheFirstRechargeGiftIsNotClaimableUnpaidAndLeadsToTheRechargePage()
    {
        run.Passed(5);
    }

    [Fact]
    public void TheMonthCardAndVipPagesShowTheirAwardsAndTheirCardsAreNotGrantedWithoutIngots()
    {
        run.Passed(11);
    }

    [Fact]
    public void TheRebatesIconShowsDuringTheChargeBackPeriodAndOpensItsScreen()
    {
        run.Passed(12);
    }

    [Fact]
    public void TheRebatesRowsShowTheServersRebatesNoneDoneWithoutAPayment()
    {
        run.Passed(13);
    }

    [Fact]
    public void TheMonthCardsStateIsAnsweredAndItsPageStillOffersTheCard()
    {
        run.Passed(14);
        Assert.DoesNotContain("rpc 60095 not answered", ((ExampleScript)run).log);
    }

    [Fact]
    public void TheActivityPageShowsTheTablesFiveAwardBoxes()
    {
        run.Passed(15);
    }

    [Fact]
    public void TheLevelFundPageShowsTheTablesLevelsAndNothingInvested()
    {
        run.Passed(16);
    }

    [Fact]
    public void TheGiftBagsSurveyIsAnsweredForItsAwardAndShowsTheAnswersShares()
    {
        run.Passed(17);
        // The activity tab lists its page's labels alone, with the tabs' and the exchange button's captions.
        Assert.All(System.Array.FindAll(LastLabels(run, 17).Split('\n'), l => l.Contains("Pad_GiftPad/")),
            l => Assert.Matches("Pad_GiftPad/(ActiveContent/|leftTitle_|btn_activeShop/)", l));
    }

    /// <summary>
    /// The stand-in's survey: none without the settings' one; an answer is refused for another survey, a question left
    /// unanswered, an answer the question has not, two where one is asked; the shares count each role's answers once.
    /// </summary>
    [Fact]
    public void ASurveyIsAnsweredOnceWithAnAnswerToEachQuestionAndCountsTheShares()
    {
        World world = NewWorld();
        Role alice = NewRole(world, "alice", "Alpha"), bob = NewRole(world, "bob", "Beta");
        System.Func<uint, uint, System.Collections.Generic.List<msg_ques>> answers = (first, second) =>
            new System.Collections.Generic.List<msg_ques> { new msg_ques { id = 1, choice = first }, new msg_ques { id = 2, choice = second } };
        Assert.Null(world.AnswerSurvey(alice, 2, answers(1, 1)));
        Assert.Null(world.AnswerSurvey(alice, 1, answers(1, 0)));
        Assert.Null(world.AnswerSurvey(alice, 1, answers(8, 1)));
        Assert.Null(world.AnswerSurvey(alice, 1, answers(3, 1)));
        Assert.Single(world.AnswerSurvey(alice, 1, answers(1, 5)));
        Assert.Null(world.AnswerSurvey(alice, 1, answers(1, 5)));
        Assert.True(world.Surveyed(alice));
        world.AnswerSurvey(bob, 1, answers(2, 1));
        Assert.Equal(new uint[] { 1000, 0, 500 }, world.SurveyQuestions()[1].answer.ConvertAll(a => a.per));
        world.settings.survey = null;
        Assert.Null(world.SurveyQuestions());
        Assert.Null(world.AnswerSurvey(NewRole(world, "carl", "Gamma"), 1, answers(1, 1)));
    }

    /// <summary>
    /// The survey's answers as the client sends them (PlayerFunData.GetFeedBackAwardInfo: c2s_ply_msg tp 72, subtp 2)
    /// and the server reads them: one answer, or none, comes with its count as two do.
    /// </summary>
    [Fact]
    public void ASurveyAnswerOfOneQuestionReachesTheServerAsSent()
    {
        foreach (int n in new[] { 0, 1, 2 })
        {
            var ques = new System.Collections.Generic.List<msg_ques>();
            for (uint q = 1; q <= n; q++)
                ques.Add(new msg_ques { id = q, choice = q + 1 });
            byte[] frame = new NetSocket.Request.c2s_ply_msg { tp = 72, subtp = 2, id = 1, ques = ques }.writebyte();
            BitsArray bits = new BitsArray();
            bits.set_byte_ary(frame[3..]);
            var got = (NetSocket.Request.c2s_ply_msg)NetSocket.MessageHandler.Handler(bits, frame[2], NetSocket.message_define.C2S_RPC_BASE_ID);
            Assert.Equal((72u, 2u, 1u), ((uint)got.tp, got.subtp, got.id));
            Assert.Equal(ques.ConvertAll(a => (a.id, a.choice)), got.ques.ConvertAll(a => (a.id, a.choice)));
        }
    }

    /// <summary>
    /// The bargain gifts page fills its rows (Pad_NewServerActive.ChargeBackContents.cs InitContent2) from the answer to the world entry's
    /// gift cards request (c2s_get_itmcards), which went unanswered.
    /// </summary>
    [Fact]
    public void TheNewServerScreensBargainGiftsPageShowsTheServersGiftsAndTheFundPageStillShows()
    {
        run.Passed(18);
        Assert.DoesNotContain("Pad_NewServerActive.ChargeBackContents.cs", ((ExampleScript)run).log);
        Assert.DoesNotContain("rpc 60023 not answered", ((ExampleScript)run).log);
    }

    [Fact]
    public void TheDestinyPointsComeBackWithTheWorldEntry()
    {
        run.Passed(19);
    }

    /// <summary>
    /// The stand-in's day of activities: the day's change clears the counts and the awards taken (the points stay), so
    /// the activity gives its points again and its award box is given again.
    /// </summary>
    [Fact]
    public void ANewDayClearsTheActivitiesCountsAndAwardsTaken()
    {
        World world = NewWorld();
        Role role = NewRole(world, "alice", "Alpha");
        Assert.True(world.CountDaily(role, "costbndyb", 10));
        Assert.NotNull(world.ClaimDailyAward(role, 1));
        world.DailyOf(role).day = System.DateTime.Now.Date.AddDays(-1);
        Assert.Empty(world.DailyOf(role).fetched);
        Assert.True(world.CountDaily(role, "costbndyb", 10));
        Assert.Equal(40u, role.dmispt);
        Assert.NotNull(world.ClaimDailyAward(role, 1));
    }

    [Fact]
    public void DestinysRulesAndItsExchangesPointsShowTheirHelp()
    {
        run.Passed(20);
    }

    [Fact]
    public void TheFirstRechargeGiftAndTheRebatesScreenCloseWithTheirCloseButtons()
    {
        run.Passed(21);
        run.Passed(22);
        Assert.DoesNotContain("FirstRecharge/", LastLabels(run, 21));
        Assert.DoesNotContain("Pad_ChargeBack/", LastLabels(run, 22));
    }

    [Fact]
    public void TheRechargePagesFirstRechargeAsksThePlatformsPaymentWhichStaysUnpaid()
    {
        run.Passed(23);
        Assert.Contains("payment unpaid: {\"roleID\":\"1\",\"roleName\":\"Alpha\",\"zoneID\":\"1\",\"productId\":\"0\"}", run.log);
    }

    [Fact]
    public void TheFeaturePreviewsClickShowsItsDetailAndASecondHidesIt()
    {
        run.Passed(24);
        Assert.DoesNotContain("AdContent/", CommerceTests.LastLabels(run, 24));
    }

    [Fact]
    public void TheRechargePagesBargainGiftsLinkClosesTheShopForTheirPageWhichClosesToTheMainScreen()
    {
        run.Passed(25);
        Assert.DoesNotContain("Pad_OnlineShop/", run.LabelsAfter("click UI Root/Camera/Pad_OnlineShop/Btnschool/btn_active"));
        Assert.DoesNotContain("Pad_NewServerActive/", CommerceTests.LastLabels(run, 25));
        Assert.DoesNotContain("Pad_OnlineShop/", CommerceTests.LastLabels(run, 25));
    }

    [Fact]
    public void TheMarketsSearchOffersAGemsName()
    {
        run.Passed(26);
        Assert.DoesNotContain("Drop-down List/Enchant", CommerceTests.LastLabels(run, 26));
    }

    [Fact]
    public void EachShopPageListsItsOwnRowsAlone()
    {
        run.Passed(27);
        string shopPage = run.LabelsAfter("wait 300 Hot_panel/ItemPrefab(Clone)/costmoney = 10");
        Assert.Contains("Pad_OnlineShop/BtnOnline/Hot_panel/ItemPrefab(Clone)/", shopPage);
        Assert.DoesNotContain("PrefabList/", shopPage);
        Assert.DoesNotContain("Hot_panel/", CommerceTests.LastLabels(run, 27));
    }

    [Fact]
    public void EachShopTabShowsItsOwnCaptionsAndButtonsAlone()
    {
        run.Passed(29);
        string[] pages = { "BtnOnVip", "BtnMonthCard", "Btnschool", "BtnOnline" };
        string[] captions = { "vipInfoLab_0 = VIP privileges", "monthCardLab_0 = Month card", "rechargeLab_0 = Choose a package", "otherLab_0 = Ingot goods" };
        for (int i = 0; i < pages.Length; i++)
        {
            string shown = run.LabelsAfter("wait 300 " + pages[i] + "/" + captions[i]);
            for (int j = 0; j < pages.Length; j++)
            {
                if (j != i)
                    Assert.DoesNotContain(captions[j], shown);
            }
            Assert.Equal(i == 0, shown.Contains("BtnOnVip/btn_get_buy = Buy VIP") && shown.Contains("BtnOnVip/viptitle = First purchase"));
            Assert.Equal(i == 1, shown.Contains("BuyMonthBtn/buylabel = Buy"));
            Assert.Equal(i == 0, shown.Contains("lableName = Alpha"));
        }
    }

    [Fact]
    public void TheShopsBuyTipClosesByItsButtonWithoutBuying()
    {
        run.Passed(28);
        Assert.DoesNotContain("ToolTipShop/", CommerceTests.LastLabels(run, 28));
    }

    [Fact]
    public void APaymentStaysUnpaidAndGrantsNothing()
    {
        run.Passed(4);
        Assert.Contains("payment unpaid: {\"roleID\":\"1\",\"itemID\":\"1\"", run.log);
        Assert.DoesNotContain("payment paid", run.log);
    }
}

/// <summary>
/// The commerce jobs of a role with ingots to spend (host/examples/CommerceSetUp.txt), on a server of the test's own: the
/// account vera, its role Vera of level 90 with 1190 ingots, 10 bound ingots and an empty bag.
/// </summary>
[Collection("Engine")]
public class CommerceSetUpTests : IClassFixture<CommerceSetUpTests.Run>
{
    public class Run
    {
        /// <summary>Vera's ingots, bound ingots, VIP level and activity points at the end.</summary>
        public readonly uint yb, bndyb, vip, dmispt;
        /// <summary>The prizes in Vera's prize store at the end.</summary>
        public readonly System.Collections.Generic.List<uint> prizes;
        public readonly ExampleScript script;

        public Run()
        {
            Role vera = null;
            World world = null;
            script = CommerceTests.OnServer("CommerceSetUp.txt", w =>
            {
                world = w;
                vera = CommerceTests.NewRole(world, "vera", "Vera");
                vera.level = 90;
                vera.yb = 1190;
                vera.dmispt = 45;
                vera.bag.Clear();
            });
            yb = vera.yb;
            dmispt = vera.dmispt;
            bndyb = vera.bndyb;
            vip = world.Vip(vera);
            prizes = world.TempStore(vera).ConvertAll(i => i.tpid);
        }
    }

    readonly Run run;

    public CommerceSetUpTests(Run run)
    {
        this.run = run;
    }

    /// <summary>
    /// The month card tab clicked as soon as the shop first shows: the host sends the click after the Start of what the
    /// last frame showed (EngineHost.StartPending), as the engine does, so the tab's toggle has started and its click
    /// draws the page.
    /// </summary>
    [Fact]
    public void TheMonthCardTabChosenAsTheShopFirstOpensShowsTheCardAndADaysButtonWhatItGives()
    {
        run.script.Passed(0);
        run.script.Passed(1);
    }

    [Fact]
    public void AVipCardBoughtWithIngotsIsUsedByThePurchasesFollowUpAndMakesTheRoleAVip()
    {
        Assert.Equal(1u, run.vip);
        run.script.Passed(2);
        // The VIP's name and days, shown on the VIP page, are not on the shop page (part 3's end).
        run.script.Passed(3);
        string shopPage = CommerceTests.LastLabels(run.script, 3);
        Assert.DoesNotContain("lableName = Vera", shopPage);
        Assert.DoesNotContain("/day = 0", shopPage);
    }

    [Fact]
    public void AMonthCardBoughtWithIngotsAndUsedGivesItsAwardAtOnceAndTodaysOnce()
    {
        run.script.Passed(3);
    }

    [Fact]
    public void TheLevelFundTakesTheIngotsInvestedAndGivesAReachedLevelsReturnOnce()
    {
        run.script.Passed(4);
        // Part 8's draws took 10 and 20 more, part 10's 90.
        Assert.Equal(1190u - 20 - 30 - 1000 - 10 - 20 - 90, run.yb);
        Assert.Equal(10u + 30 + 10 + 300, run.bndyb);
    }

    [Fact]
    public void AMonthCardsDayAwardReachedIsClaimedIntoTheBagAndItsButtonsThenShowWhatTheyGive()
    {
        run.script.Passed(5);
    }

    [Fact]
    public void TheLotterysStoreOpensAndHidesItsPreviewOpensAndClosesAndItsHelpShows()
    {
        run.script.Passed(6);
        Assert.DoesNotContain("Pad_Lottery/", CommerceTests.LastLabels(run.script, 6));
    }

    [Fact]
    public void TheExchangeTipsCountIsRaisedToItsHighestAndLoweredAndThatManyAreExchanged()
    {
        run.script.Passed(7);
        Assert.Equal(45u - 2 * 15, run.dmispt);
        Assert.DoesNotContain("ToolExchangePane/", CommerceTests.LastLabels(run.script, 7));
    }

    [Fact]
    public void TheLotterysSeniorAndUltimateTabsDrawTheirOwnPrizesAndItsExchangeTabSpendsTheDrawsPoints()
    {
        run.script.Passed(8);
        Assert.DoesNotContain("LottyPage/", CommerceTests.LastLabels(run.script, 8));
        // (Part 11 sorts the store: each draw's prize is in it once.)
        Assert.Single(run.prizes, p => p == 1006 || p == 1101);
        Assert.Single(run.prizes, p => p == 1004 || p == 1010);
    }

    [Fact]
    public void TheLotterysExchangePageLinksBackToItsFirstDraws()
    {
        run.script.Passed(9);
    }

    [Fact]
    public void TheLotterysTwentyDrawsTakeTheirIngotsAndPutTwentyPrizesIntoTheStore()
    {
        run.script.Passed(10);
        Assert.Equal(22, run.prizes.Count);
        Assert.Equal(20, run.prizes.FindAll(p => p == 1001 || p == 1002).Count);
        Assert.DoesNotContain("LotteryPanel.RefreshGetItems", run.script.log);
    }

    /// <summary>
    /// The prize store's sort: before it, the first cell holds the first draw's prize (part 8's senior draw); after the
    /// server's sort by item, the lowest item drawn.
    /// </summary>
    [Fact]
    public void ThePrizeStoresSortPutsItsStacksInOrderOfItem()
    {
        run.script.Passed(11);
        Assert.Matches(@"ToolTipItem/uiLabelTitle = \[\w+\](Enchant Stone|Ruby)\[-\]", CommerceTests.LastLabels(run.script, 11));
    }

    /// <summary>
    /// The stand-in's lottery points: a draw gives its count's (lotexptadd, with the ingots' draw or the ticket's), and
    /// the lottery's exchange takes them only when there are enough.
    /// </summary>
    [Fact]
    public void ADrawGivesItsPointsAndTheLotterysExchangeTakesThemOnlyWhenThereAreEnough()
    {
        World world = CommerceTests.NewWorld();
        Role role = CommerceTests.NewRole(world, "vera", "Vera");
        role.yb = 100;
        ServerStandIn.BagItem item;
        System.Collections.Generic.List<ServerStandIn.BagItem> prizes;
        Assert.Equal(World.ERR_NO_POINTS, world.Buy(role, World.MKTP_LOTEXPT, 1006, 1, out item));
        Assert.Equal(90, world.Draw(role, 2, 10, false, new System.Collections.Generic.List<ServerStandIn.BagItem>(), out prizes));
        world.AddItem(role, 1003, 1);
        Assert.Equal(0, world.Draw(role, 1, 1, true, new System.Collections.Generic.List<ServerStandIn.BagItem>(), out prizes));
        Assert.Equal(21u, world.LotteryPoints(role));
        Assert.Equal(World.ERR_NO_POINTS, world.Buy(role, World.MKTP_LOTEXPT, 1006, 5, out item));
        Assert.Equal(20, world.Buy(role, World.MKTP_LOTEXPT, 1006, 4, out item));
        Assert.Equal(1u, world.LotteryPoints(role));
        Assert.Equal(10u, role.yb);
    }

    /// <summary>
    /// The stand-in's month card: no award without a card; a card used gives its extra award at once and runs 30 days,
    /// today's award once a day (again on the next); a second card adds its days.
    /// </summary>
    [Fact]
    public void AMonthCardRunsItsDaysAndGivesTodaysAwardOnceADay()
    {
        World world = CommerceTests.NewWorld();
        Role role = CommerceTests.NewRole(world, "vera", "Vera");
        Assert.Equal(0u, world.ClaimMonthCardAward(role));
        Assert.Equal(30u, world.UseCard(role, World.MONTH_CARD));
        Assert.Equal(30u, world.MonthCardDays(role));
        Assert.Equal(10u, world.ClaimMonthCardAward(role));
        Assert.Equal(0u, world.ClaimMonthCardAward(role));
        Assert.Equal(0, world.MonthCardOf(role).can_fatch);
        Assert.Equal(10u + 30 + 10, role.bndyb);
        world.UseCard(role, World.MONTH_CARD);
        Assert.Equal(60u, world.MonthCardDays(role));
        World.MonthCard card = world.monthCards[role];
        card.taken = card.taken.AddDays(-1);
        Assert.Equal(10u, world.ClaimMonthCardAward(role));
    }

    /// <summary>
    /// The stand-in's month card's day awards: none without a card; with one, a day reached gives its items once, a
    /// later day waits for it, and a card run out takes no claim.
    /// </summary>
    [Fact]
    public void AMonthCardsDayAwardWaitsForItsDayAndIsGivenOnce()
    {
        World world = CommerceTests.NewWorld();
        Role role = CommerceTests.NewRole(world, "vera", "Vera");
        Assert.Null(world.ClaimMonthCardDayAward(role, 1));
        world.UseCard(role, World.MONTH_CARD);
        Assert.Null(world.ClaimMonthCardDayAward(role, 7));
        Assert.Equal(new uint[] { 1006 }, world.ClaimMonthCardDayAward(role, 1).ConvertAll(i => i.tpid));
        Assert.Null(world.ClaimMonthCardDayAward(role, 1));
        World.MonthCard card = world.monthCards[role];
        card.start = card.start.AddDays(-6);
        Assert.Equal(new uint[] { 2, 1 }, world.MonthCardDayAwards(role).ConvertAll(a => a.can_fetch));
        card.end = System.DateTime.Now.Date;
        Assert.Null(world.ClaimMonthCardDayAward(role, 7));
        Assert.Equal(new uint[] { 0, 0 }, world.MonthCardDayAwards(role).ConvertAll(a => a.can_fetch));
    }

    /// <summary>
    /// The stand-in's level fund: an investment below the least, past the most in all or the role's ingots is refused;
    /// a return is owed its percent of all that was invested, given once the level is reached, and what a later
    /// investment adds is owed again.
    /// </summary>
    [Fact]
    public void TheLevelFundTakesOnlyAllowedAmountsAndOwesEachReturnItsShare()
    {
        World world = CommerceTests.NewWorld();
        Role role = CommerceTests.NewRole(world, "vera", "Vera");
        role.yb = 20000;
        Assert.False(world.InvestInFund(role, 999));
        Assert.False(world.InvestInFund(role, 10001));
        Assert.True(world.InvestInFund(role, 1000));
        Assert.Equal(19000u, role.yb);
        Assert.Null(world.ClaimFundReturn(role, 90, 0));
        role.level = 90;
        Assert.Equal(300u, world.ClaimFundReturn(role, 90, 0).bndyb);
        Assert.Null(world.ClaimFundReturn(role, 90, 0));
        Assert.Null(world.ClaimFundReturn(role, 100, 0));
        Assert.True(world.InvestInFund(role, 9000));
        Assert.False(world.InvestInFund(role, 1000));
        Assert.Equal(2700u, world.ClaimFundReturn(role, 90, 0).bndyb);
        Assert.Equal(new uint[] { 0, 4000, 5000 }, world.LevelFund(role).ConvertAll(r => r.bndyb));
        Assert.False(world.InvestInFund(CommerceTests.NewRole(world, "wes", "Wes"), 1000));
    }
}

/// <summary>
/// The player shop of two players, as the example scripts host/examples/market-a.txt (the seller) and market-b.txt (the
/// buyer) type them: two hosts, each in a process of its own, against one server stand-in.
/// </summary>
[Collection("Engine")]
public class PlayerShopTests : IClassFixture<PlayerShopTests.Run>
{
    public class Run
    {
        public readonly ExampleScript seller;
        public readonly ExampleScript buyer;
        /// <summary>The roles' ingots at the end.</summary>
        public readonly uint sellerYb, buyerYb;

        public Run()
        {
            GameServerStandIn s = GameServerStandIn.Start(Path.Combine(ConfigTests.RepoRoot(), "stubs", "server"), 0, 0);
            try
            {
                Task<ExampleScript> first = Task.Run(() => new ExampleScript("market-a.txt", "--server", s.BaseUrl));
                buyer = new ExampleScript("market-b.txt", "--server", s.BaseUrl);
                seller = first.Result;
                lock (s.world)
                {
                    sellerYb = s.world.RoleNamed(1, "Sella").yb;
                    buyerYb = s.world.RoleNamed(1, "Byron").yb;
                }
            }
            finally
            {
                s.Stop();
            }
        }
    }

    readonly Run run;

    public PlayerShopTests(Run run)
    {
        this.run = run;
    }

    [Fact]
    public void APartOfAStackPutUpIsBoughtByTheOtherAndItsIngotsFetched()
    {
        run.seller.Passed(0);
        run.buyer.Passed(0);
        run.seller.Passed(1);
        run.buyer.Passed(1);
        Assert.Equal(25u + 20, run.sellerYb);
        // The buyer's destiny card change (part 2) took one more; its buy with too few (part 3) none.
        Assert.Equal(25u - 20 - 1, run.buyerYb);
    }

    [Fact]
    public void DestinyChangesACardForAnIngotAndItsLogShowsTheCardsTaken()
    {
        run.buyer.Passed(2);
    }

    [Fact]
    public void ABuyWithTooFewIngotsSaysSoAndBuysNothing()
    {
        run.seller.Passed(5);
        run.buyer.Passed(3);
        Assert.DoesNotContain("ToolTipMarketBuy/", CommerceTests.LastLabels(run.buyer, 3));
    }

    [Fact]
    public void AStackTakenDownReturnsToTheBag()
    {
        run.seller.Passed(2);
    }

    [Fact]
    public void TheSalePagesCountHeldDownIsOneLessOrOneMore()
    {
        run.seller.Passed(4);
    }

    [Fact]
    public void TheSalePricesButtonsTheMarketsSortSearchAndCategoriesAndTheGoldsSaleRefused()
    {
        run.seller.Passed(3);
        Assert.DoesNotContain("Pad_PlayerShop/", CommerceTests.LastLabels(run.seller, 3));
    }

    [Fact]
    public void TheSearchOffersTheItemsNamesAsTheyAreTypedAndThePickedNameFindsItsStack()
    {
        run.seller.Passed(6);
    }

    [Fact]
    public void TheSearchOffersAnEquipmentsShownName()
    {
        run.buyer.Passed(4);
    }

    /// <summary>
    /// The stand-in's market list: a category (the items table's cate) lists its items' stacks only, the items asked
    /// for theirs only; asked, it is ordered by total or by unit price.
    /// </summary>
    [Fact]
    public void TheMarketListsACategoryOrTheItemsAskedForInTheOrderAsked()
    {
        World world = CommerceTests.NewWorld();
        Role seller = CommerceTests.NewRole(world, "alice", "Alpha");
        World.Listing potions = world.PutUp(seller, seller.bag[0].id, 50);
        World.Listing charms = world.PutUp(seller, world.AddItem(seller, 1004, 2).id, 30);
        World.Listing ruby = world.PutUp(seller, world.AddItem(seller, 1101, 1).id, 20);
        Assert.Equal(new[] { charms }, world.MarketList(null, 1, null, null));
        Assert.Equal(new[] { ruby }, world.MarketList(new System.Collections.Generic.List<uint> { 1101 }, -1, null, null));
        Assert.Empty(world.MarketList(new System.Collections.Generic.List<uint> { 1101 }, 1, null, null));
        Assert.Equal(new[] { ruby, charms, potions }, world.MarketList(null, -1, null, true));
        Assert.Equal(new[] { potions, charms, ruby }, world.MarketList(null, -1, true, null));
    }

    /// <summary>
    /// The stand-in's market rules: a bound stack is not put up; a role does not buy its own stack, nor one it lacks the
    /// ingots for (the stack stays up); a stack is taken down by its seller alone; the income is fetched once.
    /// </summary>
    [Fact]
    public void TheMarketRefusesBoundOwnAndUnaffordableStacksAndPaysOnce()
    {
        World world = CommerceTests.NewWorld();
        Role seller = CommerceTests.NewRole(world, "alice", "Alpha");
        Role buyer = CommerceTests.NewRole(world, "bob", "Beta");
        ServerStandIn.BagItem potion = seller.bag[0];
        potion.bnd = true;
        Assert.Null(world.PutUp(seller, potion.id, 5));
        potion.bnd = false;
        Assert.NotNull(world.PutUp(seller, potion.id, 30));
        Assert.DoesNotContain(potion, seller.bag);
        Assert.Null(world.BuyListing(seller, seller.cid, potion.id));
        Assert.Null(world.BuyListing(buyer, seller.cid, potion.id));
        Assert.False(world.TakeDown(buyer, potion.id));
        buyer.yb = 30;
        Assert.NotNull(world.BuyListing(buyer, seller.cid, potion.id));
        Assert.Equal(0u, buyer.yb);
        Assert.Contains(buyer.bag, i => i.tpid == potion.tpid && i.cnt == potion.cnt);
        Assert.Equal(30u, world.FetchIncome(seller));
        Assert.Equal(0u, world.FetchIncome(seller));
        Assert.Equal(25u + 30, seller.yb);
    }

    /// <summary>
    /// The stand-in's listing time (general's auc row, expire_tm, as the seller's shop marks an expired stack): a stack
    /// is not put up again before it expires; once expired it is not listed nor bought, until its seller puts it up
    /// again from now.
    /// </summary>
    [Fact]
    public void AnExpiredStackIsNotBoughtUntilItsSellerPutsItUpAgain()
    {
        World world = CommerceTests.NewWorld();
        Role seller = CommerceTests.NewRole(world, "alice", "Alpha");
        Role buyer = CommerceTests.NewRole(world, "bob", "Beta");
        ServerStandIn.BagItem potion = seller.bag[0];
        World.Listing listing = world.PutUp(seller, potion.id, 5);
        Assert.False(world.Expired(listing));
        Assert.Null(world.PutUpAgain(seller, potion.id, 5));
        listing.tm -= 86400;
        Assert.True(world.Expired(listing));
        Assert.Null(world.BuyListing(buyer, seller.cid, potion.id));
        Assert.Null(world.PutUpAgain(buyer, potion.id, 5));
        Assert.Same(listing, world.PutUpAgain(seller, potion.id, 4));
        Assert.False(world.Expired(listing));
        Assert.NotNull(world.BuyListing(buyer, seller.cid, potion.id));
        Assert.Equal(25u - 4, buyer.yb);
    }
}

/// <summary>
/// The gift bag's offline experience (host/examples/gift-offline.txt) for a role that logged out three days ago (and its
/// second role, away as long), on a server of its own.
/// </summary>
[Collection("Engine")]
public class OfflineTests : IClassFixture<OfflineTests.Run>
{
    public class Run
    {
        public readonly ExampleScript script;
        /// <summary>The role's level, experience and ingots at the end; the second role's experience and ingots.</summary>
        public readonly uint level, exp, yb, ottoExp, ottoYb;

        public Run()
        {
            Role olga = null, otto = null;
            script = CommerceTests.OnServer("gift-offline.txt", world =>
            {
                olga = CommerceTests.NewRole(world, "olga", "Olga");
                world.LoggedOut(olga, World.Now() - 3 * 86400);
                world.CreateRole(world.Login("olga", "secret1"), 1, "Otto", 1, 0, 0, out otto);
                world.LoggedOut(otto, World.Now() - 3 * 86400);
            });
            level = olga.level;
            exp = olga.exp;
            yb = olga.yb;
            ottoExp = otto.exp;
            ottoYb = otto.yb;
        }
    }

    readonly Run run;

    public OfflineTests(Run run)
    {
        this.run = run;
    }

    [Fact]
    public void TheOfflinePagesButtonsLeadToTheShopAndTheVipsBackAndTheGiftBagCloses()
    {
        run.script.Passed(0);
        run.script.Passed(1);
        Assert.DoesNotContain("Pad_GiftPad/", CommerceTests.LastLabels(run.script, 1));
    }

    [Fact]
    public void ADaysOfflineExperienceIsClaimedOnceFromTheGiftBag()
    {
        run.script.Passed(2);
        Assert.Equal(4u, run.level);
    }

    [Fact]
    public void TheMissedActivitiesExperienceIsGotBackFreeAtHalfOrWithIngotsInFull()
    {
        run.script.Passed(3);
        // Part 2 left 440 (over levels 1 to 3); then 30 free and 60 for 15 of the 25 ingots.
        Assert.Equal(440u + 30 + 60, run.exp);
        Assert.Equal(25u - 15, run.yb);
    }

    [Fact]
    public void TheMissedExperiencePagesHelpShows()
    {
        run.script.Passed(4);
    }

    [Fact]
    public void TheOfflinePageLinksToTheSystemScreensOfflineSettings()
    {
        run.script.Passed(5);
    }

    [Fact]
    public void TheClaimAllGetsEveryRowBackFreeAtHalfAndWithTooFewIngotsNone()
    {
        run.script.Passed(6);
        // The missed experience's view lists its own labels alone, with its page's and the screen's tabs' and the exchange
        // button's captions.
        Assert.All(System.Array.FindAll(CommerceTests.LastLabels(run.script, 6).Split('\n'), l => l.Contains("Pad_GiftPad/")),
            l => Assert.Matches("Pad_GiftPad/(GetBackContent/(GetBackResContent/|tabname)|leftTitle_|btn_activeShop/)", l));
        Assert.Equal(30u + 30, run.ottoExp);
        Assert.Equal(25u, run.ottoYb);
    }

    /// <summary>
    /// The stand-in's missed activities: none before a logout; whole days away, max_day at most; one got back once, the
    /// paid form only with the ingots for it.
    /// </summary>
    [Fact]
    public void MissedActivitiesCountWholeDaysAwayAndAreGotBackOnceOnlyWithTheIngots()
    {
        World world = CommerceTests.NewWorld();
        Role role = CommerceTests.NewRole(world, "olga", "Olga");
        role.last = World.Now();
        Assert.Empty(world.MissedActivities(role));
        world.LoggedOut(role, role.last - 30 * 86400);
        Assert.All(world.MissedActivities(role), m => Assert.Equal(7u, m.cnt));
        role.yb = 34;
        Assert.Equal(World.ERR_REFUSED, world.GetBackMissed(role, 2, 1));
        Assert.Equal(70, world.GetBackMissed(role, 1, 1));
        Assert.Equal(World.ERR_REFUSED, world.GetBackMissed(role, 1, 1));
        role.yb = 35;
        Assert.Equal(140, world.GetBackMissed(role, 4, 0));
        Assert.Equal(0u, role.yb);
        Assert.Empty(world.MissedActivities(role));
    }

    /// <summary>
    /// The stand-in's offline rule: no offline time before a logout; then the time from the logout to the login, a day
    /// at most, whose free experience is claimed once.
    /// </summary>
    [Fact]
    public void OfflineTimeCountsFromTheLogoutUpToADayAndIsClaimedOnce()
    {
        World world = CommerceTests.NewWorld();
        Role role = CommerceTests.NewRole(world, "olga", "Olga");
        role.last = World.Now();
        Assert.Equal(0u, world.ClaimOffline(role, 1));
        world.LoggedOut(role, role.last - 600);
        Assert.Equal(600u, world.OfflineSeconds(role));
        world.LoggedOut(role, role.last - 3 * 86400);
        Assert.Equal(World.OfflineCap, world.OfflineSeconds(role));
        Assert.Equal(0u, world.ClaimOffline(role, 2));
        Assert.Equal(1440u, world.ClaimOffline(role, 1));
        Assert.Equal(0u, world.OfflineSeconds(role));
    }
}
