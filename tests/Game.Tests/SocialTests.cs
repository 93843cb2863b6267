using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using ServerStandIn;
using Xunit;

/// <summary>
/// The social jobs of two players, as the example scripts host/examples/social-a.txt and social-b.txt (and, for the
/// roles that a server of the test's own holds, clans-a.txt and clans-b.txt) type them: two hosts, each in a process of
/// its own, against one server stand-in; each job's test checks the commands of its part ("# N." and what follows) in
/// both scripts did what they say.
/// </summary>
[Collection("Engine")]
public class SocialTests : IClassFixture<SocialTests.Run>, IClassFixture<SocialTests.ClanRun>
{
    public class Run
    {
        public readonly ExampleScript a;
        public readonly ExampleScript b;
        /// <summary>The server stand-in's lines.</summary>
        public readonly List<string> server = new List<string>();

        public Run() : this("social-a.txt", "social-b.txt", null)
        {
        }

        /// <summary>
        /// The two scripts against a server of the run's own, which prepare (when given) sets up first.
        /// </summary>
        protected Run(string scriptA, string scriptB, Action<World> prepare)
        {
            GameServerStandIn s = GameServerStandIn.Start(Path.Combine(ConfigTests.RepoRoot(), "stubs", "server"), 0, 0, line =>
            {
                lock (server)
                    server.Add(line);
            });
            try
            {
                if (prepare != null)
                {
                    lock (s.world)
                        prepare(s.world);
                }
                Task<ExampleScript> first = Task.Run(() => new ExampleScript(scriptA, "--server", s.BaseUrl));
                b = new ExampleScript(scriptB, "--server", s.BaseUrl);
                a = first.Result;
            }
            finally
            {
                s.Stop();
            }
        }

        /// <summary>The part of both scripts did what it says.</summary>
        public void Passed(int part)
        {
            a.Passed(part);
            b.Passed(part);
        }
    }

    /// <summary>
    /// One run of clans-a.txt and clans-b.txt against a server with the roles they play, friends of camp 1 and level 54:
    /// the account clara, its role Clara (a VIP by the test's own call, as no payment is made here, with a Clan Badge and
    /// a Silver Ring, and 200000 gold and 1000 yuanbao to give her clan); the account bruno, its role Bruno (with a Silver Ring,
    /// 9 Love Seeds, a Love Knot, 10 Roses and a Gold Ring; a VIP with a Clan Badge of its own, for the clan that fights the city war).
    /// Clara holds 1000 mails of her own (Letter 1 to Letter 1000), more than one frame takes, and Bruno is on her enemies' list;
    /// the account cora, its role Cora (a Warrior of camp 2, level 1), is her friend.
    /// </summary>
    public class ClanRun : Run
    {
        public ClanRun() : base("clans-a.txt", "clans-b.txt", world =>
        {
            Role clara = Prepare(world, "clara", "Clara", 1, 1);
            world.SetVip(clara, 1);
            world.AddItem(clara, CLAN_BADGE, 1);
            world.AddItem(clara, RING, 1);
            clara.gold = 200000;
            clara.yb = 1000;
            Role bruno = Prepare(world, "bruno", "Bruno", 2, 0);
            world.AddItem(bruno, RING, 1);
            world.AddItem(bruno, LOVE_SEED, 9);
            world.AddItem(bruno, LOVE_KNOT, 1);
            world.AddItem(bruno, ROSE, 10);
            world.SetVip(bruno, 1);
            world.AddItem(bruno, CLAN_BADGE, 1);
            world.AddItem(bruno, GOLD_RING, 1);
            foreach (Role r in new[] { clara, bruno })
            {
                r.level = World.MARRY_LEVEL;
                r.camp = 1;
                world.AddBuddy(r, r == clara ? bruno.cid : clara.cid, 1, out _);
            }
            world.AddBuddy(clara, bruno.cid, 2, out _);
            Role cora = Prepare(world, "cora", "Cora", 1, 1);
            cora.camp = 2;
            world.AddBuddy(clara, cora.cid, 1, out _);
            for (uint i = 1; i <= 1000; i++)
                world.Mails(clara).Add(new Mail { id = i, tm = i == 1 ? clara.crtm - 12 * 24 * 60 * 60 : clara.crtm, conf = new Settings.MailConf { title = "Letter " + i, msg = "Dear Clara" } });
        })
        {
        }
    }

    /// <summary>The items table's clan badge (crtclan).</summary>
    const uint CLAN_BADGE = 869;
    /// <summary>The clan shop's goods (market.cxml clan).</summary>
    const uint MANA_POTION = 1002;
    /// <summary>The clan skill (skils.cxml clanskill).</summary>
    const uint CLAN_SKILL = 1;
    /// <summary>The material of the marriage's second level (general.cxml marrylvl 2 cost).</summary>
    const uint BOND_STONE = 325;
    /// <summary>The marriage's ring (general.cxml marryseek).</summary>
    const uint RING = 46001;
    /// <summary>A ring that the couple's ring may change to (general.xml MarryRing).</summary>
    const uint GOLD_RING = 46002;
    /// <summary>What the couple's tree is fed and raised with (general.cxml marry_tree).</summary>
    const uint LOVE_SEED = 46101;
    /// <summary>What the love skills' levels take (skils.cxml skill_type 10).</summary>
    const uint LOVE_KNOT = 46102;
    /// <summary>The love skill Heart's Shelter, whose level 2 asks a couple's tree of level 1 and a knot.</summary>
    const uint HEARTS_SHELTER = 801;
    /// <summary>Flowers, each adding 10 to a marriage's points (items.cxml uitem addmarrypt).</summary>
    const uint ROSE = 46201;

    /// <summary>
    /// An account of that name and its one role, on the first server.
    /// </summary>
    static Role Prepare(World world, string account, string name, uint carr, uint sex)
    {
        Role role;
        world.Register(account, "secret1");
        world.CreateRole(world.Login(account, "secret1"), 1, name, carr, sex, 0, out role);
        return role;
    }

    /// <summary>
    /// Two roles of the marriage's level, friends, married with a ring that the first proposes with.
    /// </summary>
    static void Marry(World world, Role proposer, Role other)
    {
        proposer.level = other.level = World.MARRY_LEVEL;
        world.AddBuddy(proposer, other.cid, 1, out _);
        world.AddItem(proposer, RING, 1);
        world.Propose(proposer, other.cid, RING);
        world.Answer(other, proposer.cid, true, out _, out _);
    }

    /// <summary>
    /// A world of the server stand-in's settings and tables, with no roles.
    /// </summary>
    static World NewWorld()
    {
        string folder = Path.Combine(ConfigTests.RepoRoot(), "stubs", "server");
        Settings settings = Settings.Load(Path.Combine(folder, "data", "settings.json"));
        return new World(settings, Path.GetFullPath(Path.Combine(folder, settings.tables)));
    }

    readonly Run run;
    readonly ClanRun clans;

    public SocialTests(Run run, ClanRun clans)
    {
        this.run = run;
        this.clans = clans;
    }

    [Fact]
    public void ChatLinesReachTheWorldAndTheCampAndAPrivateLineItsTargetAlone()
    {
        run.Passed(0);
        run.Passed(1);
        // The empty line never went out: the screen refused it, the server refused no line.
        Assert.DoesNotContain(run.server, l => l.StartsWith("chat: refused"));
        // The private line shows on the sender's screen as its own only: the server sent it to its target alone.
        Assert.DoesNotContain("Systalktable = psst", run.a.output);
    }

    /// <summary>
    /// A channel's radio drops the lines of the channel before (each line removes itself): the private channel shows the
    /// private line alone, not the world's line before it.
    /// </summary>
    [Fact]
    public void AChannelsRadioShowsItsLinesAlone()
    {
        run.a.Passed(1);
        Assert.DoesNotContain("selftalktable = Hello Ben", run.a.LabelsAfter("click UI Root/Camera/ChatRoom/radio_5"));
    }

    [Fact]
    public void APlayerAddedByNameIsAnOnlineFriendMovedToTheBlackListAndRemoved()
    {
        run.Passed(2);
    }

    [Fact]
    public void TheSideTabsOfTheMailFriendsAndSystemScreensShowOneAndHideTheOthers()
    {
        run.a.Passed(15);
        string shown = run.a.LabelsAfter("click UI Root/Camera/Pad_System/sideTabs/friend");
        Assert.DoesNotContain("Pad_mail/", shown);
        Assert.DoesNotContain("Pad_System/", shown);
        // Nor the friends screen's closed panels: the options' name, the add dialog's title.
        Assert.DoesNotContain("OptNameLabel", shown);
        Assert.DoesNotContain("_titleNmae", shown);
    }

    [Fact]
    public void AMailToAllIsListedReadItsAttachmentTakenOnceIntoTheBagAndItIsDeleted()
    {
        run.a.Passed(3);
        // The last mail deleted, its pane hides with its details.
        Assert.DoesNotContain("Pad_mail/", run.a.LabelsAfter("wait 300 The mail is deleted."));
    }

    /// <summary>
    /// The mails to all players (the settings' mails) are each role's to read, take once and delete, apart from its own
    /// mails and from another role's copy.
    /// </summary>
    [Fact]
    public void EachRoleTakesAMailToAllOnceApartFromItsOwnMailsAndTheOtherRoles()
    {
        World world = NewWorld();
        Role ann = Prepare(world, "ann", "Ann", 1, 1);
        Role bob = Prepare(world, "bob", "Bob", 1, 0);
        Assert.Empty(world.Mails(ann));
        Mail welcome = world.Mails(ann, true).Single();
        Assert.True(welcome.id > World.MAIL_TO_ALL && welcome.toAll);
        Assert.Same(welcome, world.MailOf(ann, welcome.id));
        Assert.Equal(World.OK, world.TakeMailItems(ann, welcome.id, out List<ServerStandIn.BagItem> added));
        Assert.Equal(welcome.conf.items.Count, added.Count);
        Assert.Equal(World.ERR_REFUSED, world.TakeMailItems(ann, welcome.id, out _));
        Assert.Equal(World.OK, world.TakeMailItems(bob, welcome.id, out _));
    }

    [Fact]
    public void AFriendRequestsTipOpensTheFriendsWhoseAddAllAcceptsIt()
    {
        run.Passed(9);
    }

    /// <summary>
    /// Part 20: the request answered on the friends screen (part 2), none is left: the main screen's tip of it is gone.
    /// </summary>
    [Fact]
    public void AFriendRequestsTipIsGoneOnceTheRequestIsAnsweredOnTheFriendsScreen()
    {
        run.b.Passed(20);
        Assert.DoesNotContain("BottomTips_4/", run.b.LabelsAfter("wait 300 Ada is now your friend."));
    }

    /// <summary>
    /// The buddy lists come as the role enters the world: the client asks for none of them there.
    /// </summary>
    [Fact]
    public void FriendsAreListedAgainAfterBothEnterTheWorldAgain()
    {
        run.Passed(10);
    }

    [Fact]
    public void TheFriendsOptionsShowItsInfoAddressAPrivateLineAndInviteItToATeam()
    {
        run.Passed(11);
        Assert.Contains("Your team is made.", run.a.output);
    }

    [Fact]
    public void TheFriendsDeleteIsRefusedWithNoneChosenAndRemovesTheRowTicked()
    {
        run.a.Passed(12);
    }

    [Fact]
    public void TheMainScreensChatLinesOpenTheChatRoomWhereALinesHeadOffersThePlayersActions()
    {
        run.Passed(13);
    }

    /// <summary>
    /// The other's voice line plays as it comes and on its bubble's click, the own one on its click alone; a line with
    /// the voice marker once sets up its bubble on both sides without an exception.
    /// </summary>
    [Fact]
    public void AVoiceLinesBubbleShowsItsSecondsAndPlaysItsClipOnItsClick()
    {
        run.Passed(14);
        Assert.Equal(2, run.a.log.Split("ben-1.amr is not played").Length - 1);
        Assert.Equal(1, run.b.log.Split("ben-1.amr is not played").Length - 1);
        Assert.DoesNotContain("at ShowChatPrebab.", run.a.log);
        Assert.DoesNotContain("at ShowChatPrebab.", run.b.log);
    }

    [Fact]
    public void TheLevelRankingListsTheRolesOfTheServerAndThePlayersPlace()
    {
        run.a.Passed(8);
    }

    /// <summary>
    /// Each line said is kept until the server answers it: lines said two frames apart all show as the player's own.
    /// </summary>
    [Fact]
    public void LinesSaidBeforeTheOneBeforeIsAnsweredEachShowAsThePlayersOwn()
    {
        run.a.Passed(16);
    }

    /// <summary>
    /// A page holding the player's own row alone is a page of the ranking, not only the player's place.
    /// </summary>
    [Fact]
    public void ARankingOfThePlayerAloneListsItsRow()
    {
        run.a.Passed(17);
    }

    /// <summary>
    /// The player's place comes from 1: a first place, on a page that comes after one where the player was second, is not
    /// taken for a place that was not sent.
    /// </summary>
    [Fact]
    public void TheRankingsFirstPlaceStaysFirstAfterASecondPlace()
    {
        clans.a.Passed(26);
        clans.a.Passed(17);
    }

    [Fact]
    public void TheHallsRankListShowsTheLadderOnTheRankingsWhoseCloseButtonBringsTheHallBack()
    {
        clans.b.Passed(19);
    }

    [Fact]
    public void AClanFoundedForItsBadgeListedJoinedOnTheLeadersApprovalLeftAndDismissed()
    {
        clans.Passed(0);
        clans.Passed(4);
    }

    /// <summary>
    /// The list's rows are on the list page: the clan's own page, once joined from the list, shows none of them.
    /// </summary>
    [Fact]
    public void TheClansOwnPageShowsNoRowOfTheList()
    {
        clans.b.Passed(4);
        Assert.DoesNotContain("ClanListPrefab(Clone)", clans.b.LabelsAfter("click UI Root/Camera/Pad_Clan/ClanListPage/CnanLIst/ClanListPrefab(Clone)/btn_join"));
    }

    [Fact]
    public void AClanCostsABadgeAndANameOfItsOwnAndOnlyTheLeaderDismissesIt()
    {
        World world = NewWorld();
        Role ann = Prepare(world, "ann", "Ann", 1, 1);
        Role bob = Prepare(world, "bob", "Bob", 1, 0);
        Clan clan;
        ServerStandIn.BagItem badge;
        // No badge, or an item that is none: refused, and nothing is taken.
        Assert.Equal(World.ERR_REFUSED, world.CreateClan(ann, CLAN_BADGE, "Oak", out clan, out badge));
        ServerStandIn.BagItem potion = ann.bag[0];
        uint potions = potion.cnt;
        Assert.Equal(World.ERR_REFUSED, world.CreateClan(ann, potion.tpid, "Oak", out clan, out badge));
        Assert.Equal(potions, potion.cnt);
        world.AddItem(ann, CLAN_BADGE, 1);
        world.AddItem(bob, CLAN_BADGE, 1);
        Assert.Equal(World.OK, world.CreateClan(ann, CLAN_BADGE, "Oak", out clan, out badge));
        Assert.DoesNotContain(ann.bag, i => i.tpid == CLAN_BADGE);
        // A name that a clan has; a second clan of its leader.
        Assert.Equal(World.ERR_NAME_TAKEN, world.CreateClan(bob, CLAN_BADGE, "Oak", out clan, out badge));
        world.AddItem(ann, CLAN_BADGE, 1);
        Assert.Equal(World.ERR_REFUSED, world.CreateClan(ann, CLAN_BADGE, "Elm", out clan, out badge));
        // A member is taken in only on the leader's approval of its request; it cannot dismiss, the leader cannot leave.
        clan = world.ClanOf(ann);
        Assert.Equal(World.ERR_REFUSED, world.Approve(ann, bob.cid, true, out clan));
        Assert.Equal(World.OK, world.AskToJoin(bob, clan.id, out clan));
        Assert.Equal(World.ERR_REFUSED, world.Approve(bob, bob.cid, true, out clan));
        Assert.Equal(World.OK, world.Approve(ann, bob.cid, true, out clan));
        Assert.Equal(new[] { ann.cid, bob.cid }, clan.members);
        Assert.Null(world.Leave(bob, true));
        Assert.Null(world.Leave(ann, false));
        Assert.Same(clan, world.Leave(ann, true));
        Assert.Null(world.ClanOf(bob));
    }

    [Fact]
    public void AClansLeaderDonatesGoldForContributionAndTheClansPoints()
    {
        clans.a.Passed(9);
    }

    [Fact]
    public void AClanMemberBuysInTheClanShopWithContribution()
    {
        clans.a.Passed(12);
    }

    [Fact]
    public void AMemberLearnsAClanSkillForContributionAndThePageShowsItsLevel()
    {
        clans.a.Passed(13);
    }

    /// <summary>
    /// The contribution that a buy or a skill spends leaves the clan's copy of it too (the one the buy button checks).
    /// </summary>
    [Fact]
    public void TheClientRefusesAClanShopBuyPastTheContributionLeft()
    {
        clans.a.Passed(14);
    }

    [Fact]
    public void AClanTaskIsTakenFromTheClansPageDoneAndHandedIn()
    {
        clans.a.Passed(16);
    }

    /// <summary>
    /// The clan's points (from a donation) raise it a level on its leader's upgrade; the clan skill's next level opens,
    /// and its attack counts in the role's combat power.
    /// </summary>
    [Fact]
    public void TheLeaderRaisesTheClanALevelForItsPointsAndTheClanSkillsAttackCountsInTheRolesPower()
    {
        clans.a.Passed(17);
    }

    [Fact]
    public void TheClanTasksPaidRefreshRaisesTheOpenTasksQualityAndItsAwards()
    {
        clans.a.Passed(18);
        // The confirmation answered, the tasks page lists neither its parts nor another page's captions.
        string shown = clans.a.LabelsAfter("click UI Root/Camera/Pad_Clan/_clanTask/showtip/btn_sure");
        foreach (string part in new[] { "/tip = ", "lable6", "ClanListTitleLab", "ClanListBtnLab", "StringSearch", "ClanmemberTitleLab", "ClanLogTitleLab" })
            Assert.DoesNotContain(part, shown);
    }

    /// <summary>
    /// The clan errand's state is sent as the clan is founded: the missions screen's clan tab shows it without a new login.
    /// </summary>
    [Fact]
    public void TheMissionsScreensClanTabShowsTheClanErrandOnceTheClanIsFounded()
    {
        clans.a.Passed(20);
    }

    [Fact]
    public void AClanSkillsNextLevelNeedsAClanTheContributionAndTheClansLevel()
    {
        World world = NewWorld();
        Role ann = Prepare(world, "ann", "Ann", 1, 1);
        ann.gold = 1000000;
        // In no clan; then a member with too little contribution (3 for the first level), a skill that is not there.
        Assert.Equal(World.ERR_REFUSED, world.LearnClanSkill(ann, CLAN_SKILL, out _));
        world.AddItem(ann, CLAN_BADGE, 1);
        world.CreateClan(ann, CLAN_BADGE, "Oak", out Clan clan, out _);
        world.Donate(ann, 20000, 0, out clan, out _);
        Assert.Equal(World.ERR_REFUSED, world.LearnClanSkill(ann, CLAN_SKILL, out _));
        world.Donate(ann, 100000, 0, out clan, out _);
        Assert.Equal(World.ERR_REFUSED, world.LearnClanSkill(ann, CLAN_SKILL + 1, out _));
        // Learnt: level 1 for 3 of the 12; level 2 needs a clan of level 2.
        Assert.Equal(1, world.LearnClanSkill(ann, CLAN_SKILL, out uint cost));
        Assert.Equal((3u, 9u), (cost, clan.donors[ann.cid].clang));
        Assert.Equal(World.ERR_REFUSED, world.LearnClanSkill(ann, CLAN_SKILL, out _));
        Assert.Equal(9u, clan.donors[ann.cid].clang);
        // The role keeps the level (its entry into the world carries it).
        Assert.Equal((CLAN_SKILL, 1u), (world.ClanSkills(ann)[0].skid, world.ClanSkills(ann)[0].sklvl));
    }

    /// <summary>
    /// A clan rises a level (general.cxml clan) on its leader's upgrade alone, for the points of its level's row, and not
    /// past the table's last level.
    /// </summary>
    [Fact]
    public void OnlyTheLeaderRaisesTheClanForItsLevelsPointsUpToTheTablesLastLevel()
    {
        World world = NewWorld();
        Role ann = Prepare(world, "ann", "Ann", 1, 1);
        Role bob = Prepare(world, "bob", "Bob", 1, 0);
        Assert.Equal(World.ERR_REFUSED, world.UpgradeClan(ann, out Clan clan));
        world.AddItem(ann, CLAN_BADGE, 1);
        world.CreateClan(ann, CLAN_BADGE, "Oak", out clan, out _);
        world.AskToJoin(bob, clan.id, out clan);
        world.Approve(ann, bob.cid, true, out clan);
        clan.clan_pt = 999;
        Assert.Equal(World.ERR_REFUSED, world.UpgradeClan(ann, out clan));
        clan.clan_pt = 3500;
        Assert.Equal(World.ERR_REFUSED, world.UpgradeClan(bob, out clan));
        Assert.Equal(World.OK, world.UpgradeClan(ann, out clan));
        Assert.Equal((2u, 2500u), (clan.lvl, clan.clan_pt));
        Assert.Equal(World.ERR_REFUSED, world.UpgradeClan(ann, out clan));
        Assert.Equal(2u, clan.lvl);
    }

    /// <summary>
    /// The clan tasks' paid refresh (mis.cxml rmisarry 1: kind 3, 10 bound ingots) raises an open task's quality up to
    /// its award row's highest (appawd 1: 3 stars), for a member that has the bound ingots.
    /// </summary>
    [Fact]
    public void APaidRefreshRaisesAnOpenTaskOfAMemberWithTheBoundIngotsUpToTheTopQuality()
    {
        World world = NewWorld();
        Role ann = Prepare(world, "ann", "Ann", 1, 1);
        ann.bndyb = 30;
        Assert.Equal(World.ERR_REFUSED, world.RefreshClanTasks(ann, 1, k => true, out _));
        world.AddItem(ann, CLAN_BADGE, 1);
        world.CreateClan(ann, CLAN_BADGE, "Oak", out _, out _);
        Assert.Equal(World.ERR_REFUSED, world.RefreshClanTasks(ann, 1, k => false, out _));
        Assert.Equal((30u, 1u), (ann.bndyb, world.TaskQuality(ann, 3)));
        Assert.Equal(World.OK, world.RefreshClanTasks(ann, 1, k => true, out uint cost));
        Assert.Equal((10u, 20u, 2u), (cost, ann.bndyb, world.TaskQuality(ann, 3)));
        ann.bndyb = 5;
        Assert.Equal(World.ERR_REFUSED, world.RefreshClanTasks(ann, 1, k => true, out _));
        ann.bndyb = 20;
        Assert.Equal(World.OK, world.RefreshClanTasks(ann, 1, k => true, out _));
        Assert.Equal(World.ERR_REFUSED, world.RefreshClanTasks(ann, 1, k => true, out _));
        Assert.Equal((10u, 3u), (ann.bndyb, world.TaskQuality(ann, 3)));
    }

    [Fact]
    public void ADonationNeedsAClanTheGoldAndRoomUnderTheDaysCapsAndEarnsAPointATenThousandGold()
    {
        World world = NewWorld();
        Role ann = Prepare(world, "ann", "Ann", 1, 1);
        Role bob = Prepare(world, "bob", "Bob", 1, 0);
        Clan clan;
        uint points;
        ann.gold = bob.gold = 3000000;
        // In no clan; then nothing given, more gold than the role holds.
        Assert.Equal(World.ERR_REFUSED, world.Donate(ann, 100000, 0, out clan, out points));
        world.AddItem(ann, CLAN_BADGE, 1);
        world.CreateClan(ann, CLAN_BADGE, "Oak", out clan, out _);
        world.AskToJoin(bob, clan.id, out clan);
        world.Approve(ann, bob.cid, true, out clan);
        Assert.Equal(World.ERR_REFUSED, world.Donate(ann, 0, 0, out clan, out points));
        Assert.Equal(World.ERR_REFUSED, world.Donate(ann, 0, ann.yb + 1, out clan, out points));
        // Given: the gold and yuanbao leave the role for the clan's funds, a point for each 10000 gold and each yuanbao.
        uint yb = ann.yb;
        Assert.Equal(World.OK, world.Donate(ann, 950000, yb, out clan, out points));
        Assert.Equal(95 + yb, points);
        Assert.Equal((3000000u - 950000, 0u), (ann.gold, ann.yb));
        Assert.Equal((950000u, yb, 95 + yb), (clan.gold, clan.yb, clan.clan_pt));
        Assert.Equal((95 + yb, 95 + yb), (clan.donors[ann.cid].clang, clan.donors[ann.cid].clana));
        // A member gives at most 1000000 gold a day, the clan takes at most 5000000 a day (its members' gold all told).
        Assert.Equal(World.ERR_REFUSED, world.Donate(ann, 100000, 0, out clan, out points));
        Assert.Equal(World.OK, world.Donate(ann, 50000, 0, out clan, out points));
        clan.today.gold = 4500000;
        Assert.Equal(World.ERR_REFUSED, world.Donate(bob, 600000, 0, out clan, out points));
        Assert.Equal(World.OK, world.Donate(bob, 500000, 0, out clan, out points));
        // The next day, the day's gold counts again from nothing.
        clan.today.day = clan.donors[ann.cid].day = World.Today() - 1;
        Assert.Equal(World.OK, world.Donate(ann, 1000000, 0, out clan, out points));
    }

    [Fact]
    public void TheClanShopSellsItsGoodsForAMembersContributionUpToTheDaysCount()
    {
        World world = NewWorld();
        Role ann = Prepare(world, "ann", "Ann", 1, 1);
        Clan clan;
        ann.gold = 1000000;
        // In no clan; then a member with no contribution, goods the clan shop does not sell.
        Assert.Equal(World.ERR_REFUSED, world.BuyInClanShop(ann, MANA_POTION, 1, out _));
        world.AddItem(ann, CLAN_BADGE, 1);
        world.CreateClan(ann, CLAN_BADGE, "Oak", out clan, out _);
        Assert.Equal(World.ERR_REFUSED, world.BuyInClanShop(ann, MANA_POTION, 1, out _));
        world.Donate(ann, 1000000, 0, out clan, out _);
        Assert.Equal(World.ERR_REFUSED, world.BuyInClanShop(ann, CLAN_BADGE, 1, out _));
        // Bought: 4 of the 100 contribution a potion, onto the role's stack of 3; at most 5 a day; refused past the
        // contribution.
        Assert.Equal(16, world.BuyInClanShop(ann, MANA_POTION, 4, out ServerStandIn.BagItem potions));
        Assert.Equal((MANA_POTION, 7u, 84u), (potions.tpid, potions.cnt, clan.donors[ann.cid].clang));
        Assert.Equal(1u, world.ClanShopLeft(ann)[MANA_POTION].left_cnt);
        Assert.Equal(World.ERR_REFUSED, world.BuyInClanShop(ann, MANA_POTION, 2, out _));
        Assert.Equal(4, world.BuyInClanShop(ann, MANA_POTION, 1, out _));
        clan.donors[ann.cid].clang = 3;
        Assert.Equal(World.ERR_REFUSED, world.BuyInClanShop(ann, MANA_POTION, 1, out _));
    }

    /// <summary>
    /// The clan's invitation (c2s_ply_msg tp 58: whom, into which clan; tp 59: the inviter, on accepting): a member
    /// invites a role of its camp in no clan into its own clan; accepting, the role is a member.
    /// </summary>
    [Fact]
    public void AMemberInvitesARoleOfItsCampIntoItsClanWhichAcceptsAndIsAMember()
    {
        World world = NewWorld();
        Role ann = Prepare(world, "ann", "Ann", 1, 1);
        Role bob = Prepare(world, "bob", "Bob", 1, 0);
        Clan clan;
        world.AddItem(ann, CLAN_BADGE, 1);
        world.CreateClan(ann, CLAN_BADGE, "Oak", out clan, out _);
        // Not invited yet; another clan's id; a role of another camp: refused.
        Assert.Equal(World.ERR_REFUSED, world.AcceptInvitation(bob, ann.cid, out clan));
        Assert.Equal(World.ERR_REFUSED, world.Invite(ann, bob.cid, clan.id + 1, out clan));
        bob.camp = ann.camp + 1;
        Assert.Equal(World.ERR_REFUSED, world.Invite(ann, bob.cid, clan.id, out clan));
        bob.camp = ann.camp;
        Assert.Equal(World.OK, world.Invite(ann, bob.cid, clan.id, out clan));
        Assert.Equal(World.OK, world.AcceptInvitation(bob, ann.cid, out clan));
        Assert.Equal(new[] { ann.cid, bob.cid }, clan.members);
        // Once a member: the invitation is spent, and a role in a clan is invited no more.
        Assert.Equal(World.ERR_REFUSED, world.AcceptInvitation(bob, ann.cid, out clan));
        Assert.Equal(World.ERR_REFUSED, world.Invite(ann, bob.cid, clan.id, out clan));
    }

    [Fact]
    public void AFriendProposedToWithARingAcceptsAndBothAreMarried()
    {
        clans.Passed(7);
    }

    /// <summary>
    /// The marriage comes as the role enters the world: a married role that enters again has the married view.
    /// </summary>
    [Fact]
    public void AMarriageIsShownAgainAfterTheRoleEntersTheWorldAgain()
    {
        clans.b.Passed(41);
    }

    /// <summary>
    /// Part 10: the married view, and its raise short of the next level's points refused with the tip (marry Fated).
    /// </summary>
    [Fact]
    public void TheMarriedViewShowsTheSpouseAndTheMarriagesLevelAndRefusesARaiseShortOfPoints()
    {
        clans.a.Passed(10);
    }

    [Fact]
    public void TheCouplesTreeIsFedSeedsAndRaisedALevelWhichBothSpousesSee()
    {
        clans.Passed(21);
    }

    /// <summary>
    /// The couple's tree (c2s_marry tp 12, 13): fed and raised by a married role only, with the table's item, up to the
    /// points that its next level asks; raised for those points and the level's items, not past the marriage's level;
    /// shared by the couple, and gone with the marriage.
    /// </summary>
    [Fact]
    public void TheCouplesTreeIsFedUpToItsNextLevelsPointsAndRaisedForThemItsItemsAndTheMarriagesLevel()
    {
        World world = NewWorld();
        Role ann = Prepare(world, "ann", "Ann", 1, 1);
        Role bob = Prepare(world, "bob", "Bob", 1, 0);
        List<ServerStandIn.BagItem> used = new List<ServerStandIn.BagItem>();
        world.AddItem(ann, LOVE_SEED, 5);
        Assert.Equal(World.ERR_REFUSED, world.FeedTree(ann, LOVE_SEED, used));
        Marry(world, ann, bob);
        // Another item; raised before its points: refused, nothing taken.
        Assert.Equal(World.ERR_REFUSED, world.FeedTree(ann, RING, used));
        Assert.Equal(World.ERR_REFUSED, world.UpgradeTree(bob, used));
        Assert.Empty(used);
        // Two seeds reach level 1's 20 points; a third is refused; the mate sees the same tree.
        Assert.Equal(World.OK, world.FeedTree(ann, LOVE_SEED, used));
        Assert.Equal(World.OK, world.FeedTree(ann, LOVE_SEED, used));
        Assert.Equal(World.ERR_REFUSED, world.FeedTree(ann, LOVE_SEED, used));
        Assert.Equal((0u, 20u), world.Tree(bob));
        // Bob holds no seed for the raise; Ann's raise takes one and spends the points.
        Assert.Equal(World.ERR_REFUSED, world.UpgradeTree(bob, used));
        Assert.Equal(World.OK, world.UpgradeTree(ann, used));
        Assert.Equal((1u, 0u), world.Tree(bob));
        Assert.Equal(2u, ann.bag.Single(i => i.tpid == LOVE_SEED).cnt);
        // Level 2 asks a marriage of the second grade: fed up to its 40 points, still not raised.
        world.AddItem(ann, LOVE_SEED, 2);
        for (int i = 0; i < 4; i++)
            Assert.Equal(World.OK, world.FeedTree(ann, LOVE_SEED, used));
        world.AddItem(ann, LOVE_SEED, 2);
        Assert.Equal(World.ERR_REFUSED, world.UpgradeTree(ann, used));
        // The marriage raised to its second level (for flowers' points), the tree is raised.
        world.AddItem(ann, ROSE, 10);
        world.GiveFlowers(ann, bob.cid, ROSE, 10, used);
        world.AddItem(bob, BOND_STONE, 1);
        world.UpgradeMarriage(bob, used);
        Assert.Equal(World.OK, world.UpgradeTree(ann, used));
        Assert.Equal(2u, world.Tree(bob).lvl);
        // Divorced and married again: a new tree.
        world.ForceDivorce(ann, true, true);
        Assert.Equal((0u, 0u), world.Tree(ann));
        Marry(world, ann, bob);
        Assert.Equal((0u, 0u), world.Tree(bob));
    }

    [Fact]
    public void ALoveSkillIsRaisedOnTheTreePageForItsKnotAndShowsItsNewLevel()
    {
        clans.Passed(22);
        // The couple's points' caption (newpanel closeValue, its ": " its own) takes no second colon.
        Assert.DoesNotContain("Couple's points: :", clans.b.output);
    }

    /// <summary>
    /// A love skill's raise (c2s_skexp_up of a skill_type 10 skill): a married role's only, to a level whose row is there,
    /// whose couple's tree the couple has and whose items the bag holds (taken).
    /// </summary>
    [Fact]
    public void ALoveSkillIsRaisedByAMarriedRoleForItsNextLevelsTreeAndItems()
    {
        World world = NewWorld();
        Role ann = Prepare(world, "ann", "Ann", 1, 1);
        Role bob = Prepare(world, "bob", "Bob", 1, 0);
        List<ServerStandIn.BagItem> used = new List<ServerStandIn.BagItem>();
        world.AddItem(ann, LOVE_KNOT, 1);
        world.AddItem(ann, LOVE_SEED, 3);
        Assert.True(world.IsLoveSkill((int)HEARTS_SHELTER));
        Assert.False(world.IsLoveSkill((int)CLAN_SKILL));
        Assert.Equal(World.ERR_REFUSED, world.RaiseLoveSkill(ann, HEARTS_SHELTER, 1, used));
        Marry(world, ann, bob);
        // The couple's tree is of level 0: refused, nothing taken.
        Assert.Equal(World.ERR_REFUSED, world.RaiseLoveSkill(ann, HEARTS_SHELTER, 1, used));
        world.FeedTree(ann, LOVE_SEED, used);
        world.FeedTree(ann, LOVE_SEED, used);
        Assert.Equal(World.OK, world.UpgradeTree(ann, used));
        used.Clear();
        Assert.Equal(World.OK, world.RaiseLoveSkill(ann, HEARTS_SHELTER, 1, used));
        Assert.Equal(LOVE_KNOT, used.Single().tpid);
        Assert.DoesNotContain(ann.bag, i => i.tpid == LOVE_KNOT);
        // Level 3 asks a tree of level 2; no level past the last row; Bob holds no knot.
        world.AddItem(ann, LOVE_KNOT, 2);
        Assert.Equal(World.ERR_REFUSED, world.RaiseLoveSkill(ann, HEARTS_SHELTER, 2, used));
        Assert.Equal(World.ERR_REFUSED, world.RaiseLoveSkill(ann, HEARTS_SHELTER, 3, used));
        Assert.Equal(World.ERR_REFUSED, world.RaiseLoveSkill(bob, HEARTS_SHELTER, 1, used));
        Assert.Equal(2u, ann.bag.Single(i => i.tpid == LOVE_KNOT).cnt);
    }

    /// <summary>
    /// The love skills count while married, each of its level: Heart's Shelter in the role's own HP, Shared Vow (its mate's,
    /// level 1: +20) in its attack; divorced, none counts, and the levels raised count again in a new marriage.
    /// </summary>
    [Fact]
    public void LoveSkillsCountInTheOwnHpAndTheMatesAttackOnlyWhileMarried()
    {
        World world = NewWorld();
        Role ann = Prepare(world, "ann", "Ann", 1, 1);
        Role bob = Prepare(world, "bob", "Bob", 1, 0);
        List<ServerStandIn.BagItem> used = new List<ServerStandIn.BagItem>();
        world.AddItem(ann, LOVE_KNOT, 1);
        world.AddItem(ann, LOVE_SEED, 3);
        ann.level = bob.level = World.MARRY_LEVEL;
        uint hp = world.MaxHp(ann), atk = world.Attack(ann);
        Marry(world, ann, bob);
        // (The marriage's own rows count too: MarriageAttribute.)
        hp += world.MarriageAttribute(ann, "hp_in_add");
        atk += world.MarriageAttribute(ann, "atk_in_add");
        Assert.Equal((hp + 100, atk + 20), (world.MaxHp(ann), world.Attack(ann)));
        world.FeedTree(ann, LOVE_SEED, used);
        world.FeedTree(ann, LOVE_SEED, used);
        world.UpgradeTree(ann, used);
        Assert.Equal(World.OK, world.RaiseLoveSkill(ann, HEARTS_SHELTER, 1, used));
        Assert.Equal(hp + 200 + 100, world.MaxHp(ann));
        Assert.Equal(100u, world.LoveSkillAttribute(bob, "hp_in_add"));
        world.ForceDivorce(ann, true, true);
        Assert.Equal((0u, 0u, 0u), (world.LoveSkillAttribute(ann, "hp_in_add"), world.LoveSkillAttribute(bob, "atk_in_add"), world.MarriageAttribute(ann, "hp_in_add")));
        Marry(world, ann, bob);
        Assert.Equal(hp + 200, world.MaxHp(ann));
    }

    [Fact]
    public void FlowersGivenToTheSpouseBringTheMarriageTheirPoints()
    {
        clans.Passed(23);
    }

    [Fact]
    public void TheMarriagesMaterialIsBoughtWithIngotsOnItsAddButton()
    {
        clans.a.Passed(38);
    }

    [Fact]
    public void TheMarriageIsRaisedALevelForItsPointsAndMaterial()
    {
        clans.a.Passed(24);
    }

    [Fact]
    public void TheCouplesTreePassesLevelOneOnTheMarriagesSecondLevelAndTheCouplesBonusCountsInTheAttack()
    {
        clans.Passed(25);
    }

    /// <summary>
    /// Flowers (c2s_marry tp 16) are given by a married role to its mate alone, of an item with marriage points, from the
    /// bag; the marriage rises a level (tp 10) for its next row's points, not past the table's last, and its level's row
    /// and its tree's count in both roles' attributes while they are married.
    /// </summary>
    [Fact]
    public void FlowersGiveTheMarriagePointsForItsNextLevelWhoseRowCountsInTheAttributes()
    {
        List<ServerStandIn.BagItem> used = new List<ServerStandIn.BagItem>();
        World world = NewWorld();
        Role ann = Prepare(world, "ann", "Ann", 1, 1), bob = Prepare(world, "bob", "Bob", 1, 0);
        world.AddItem(ann, ROSE, 12);
        world.AddItem(ann, LOVE_SEED, 1);
        Assert.Equal(World.ERR_REFUSED, world.GiveFlowers(ann, bob.cid, ROSE, 1, used));
        Marry(world, ann, bob);
        Assert.Equal((World.MARRIED_LEVEL, 0u), world.Marriage(bob));
        uint atk = world.Attack(bob);
        // To another than the mate, an item without marriage points, more than held: refused, nothing taken.
        Assert.Equal(World.ERR_REFUSED, world.GiveFlowers(ann, ann.cid, ROSE, 1, used));
        Assert.Equal(World.ERR_REFUSED, world.GiveFlowers(ann, bob.cid, LOVE_SEED, 1, used));
        Assert.Equal(World.ERR_REFUSED, world.GiveFlowers(ann, bob.cid, ROSE, 13, used));
        Assert.Empty(used);
        // 9 roses are short of level 2's 100 points; a tenth reaches them, and the raise spends them and the row's Bond
        // Stone, without which it is refused.
        world.AddItem(bob, BOND_STONE, 1);
        Assert.Equal(World.OK, world.GiveFlowers(ann, bob.cid, ROSE, 9, used));
        Assert.Equal(World.ERR_REFUSED, world.UpgradeMarriage(bob, used));
        Assert.Equal(World.OK, world.GiveFlowers(ann, bob.cid, ROSE, 1, used));
        Assert.Equal(World.ERR_REFUSED, world.UpgradeMarriage(ann, used));
        Assert.Equal(World.OK, world.UpgradeMarriage(bob, used));
        Assert.DoesNotContain(bob.bag, b => b.tpid == BOND_STONE);
        Assert.Equal((2u, 0u), world.Marriage(ann));
        Assert.Equal(atk + 10, world.Attack(bob));
        // Level 2 is the table's last; divorced, the marriage and its rows are gone.
        Assert.Equal(World.OK, world.GiveFlowers(ann, bob.cid, ROSE, 2, used));
        Assert.Equal(World.ERR_REFUSED, world.UpgradeMarriage(ann, used));
        world.ForceDivorce(ann, true, true);
        Assert.Equal(((0u, 0u), 0u), (world.Marriage(ann), world.MarriageAttribute(bob, "atk_in_add")));
    }

    /// <summary>
    /// An interaction (c2s_marry tp 7) is a married role's, of a general.cxml marrydlg row, paid in the row's money up to
    /// its count a day, the yuanbao's price rising with each; it brings both spouses sweetness points, for which each
    /// raises its own sweetness (tp 6) up to the level that the marriage's level allows and the table's last; the
    /// level's row counts in the attack while married.
    /// </summary>
    [Fact]
    public void InteractionsArePaidUpToTheirCountADayAndTheSweetnessRisesForItsPointsUpToTheMarriagesLevel()
    {
        List<ServerStandIn.BagItem> used = new List<ServerStandIn.BagItem>();
        World world = NewWorld();
        Role ann = Prepare(world, "ann", "Ann", 1, 1), bob = Prepare(world, "bob", "Bob", 1, 0);
        ann.gold = 1000;
        ann.yb = 30;
        ann.bndyb = 0;
        Assert.Equal((World.ERR_REFUSED, World.ERR_REFUSED), (world.Interact(ann, 1), world.RaiseSweetness(ann)));
        Marry(world, ann, bob);
        uint atk = world.Attack(ann);
        // No such row; a row paid in bound yuanbao, none held: refused.
        Assert.Equal((World.ERR_REFUSED, World.ERR_REFUSED), (world.Interact(ann, 4), world.Interact(ann, 2)));
        // The hand, 1000 gold, once a day; the kiss, 10 yuanbao and 20 the second time, so not a third with none left.
        Assert.Equal(World.OK, world.Interact(ann, 1));
        ann.gold = 1000;
        Assert.Equal(World.ERR_REFUSED, world.Interact(ann, 1));
        Assert.Equal((World.OK, World.OK, World.ERR_REFUSED), (world.Interact(ann, 3), world.Interact(ann, 3), world.Interact(ann, 3)));
        Assert.Equal((1000u, 0u), (ann.gold, ann.yb));
        Assert.Equal((70u, 70u), (world.SweetnessOf(ann).pt, world.SweetnessOf(bob).pt));
        // Level 1 for 10 points, its Attack +10; level 2 asks the marriage's level 2, and is the table's last.
        Assert.Equal((World.OK, World.ERR_REFUSED), (world.RaiseSweetness(ann), world.RaiseSweetness(ann)));
        Assert.Equal(atk + 10, world.Attack(ann));
        world.AddItem(ann, ROSE, 10);
        world.GiveFlowers(ann, bob.cid, ROSE, 10, used);
        world.AddItem(ann, BOND_STONE, 1);
        world.UpgradeMarriage(ann, used);
        Assert.Equal((World.OK, World.ERR_REFUSED), (world.RaiseSweetness(ann), world.RaiseSweetness(ann)));
        Assert.Equal((2u, 40u), (world.SweetnessOf(ann).lvl, world.SweetnessOf(ann).pt));
        // Divorced, the sweetness is gone.
        world.ForceDivorce(ann, true, true);
        Assert.Null(world.SweetnessOf(ann));
    }

    /// <summary>
    /// The ring change (c2s_marry tp 11, with the bag item's id) is a married role's, for a ring of the marriage's
    /// (general.cxml marryseek) that it holds, above the couple's: used up, it is both spouses' ring.
    /// </summary>
    [Fact]
    public void TheCouplesRingChangesForAHigherMarriageRingOfTheBag()
    {
        World world = NewWorld();
        Role ann = Prepare(world, "ann", "Ann", 1, 1), bob = Prepare(world, "bob", "Bob", 1, 0);
        foreach (uint tpid in new[] { GOLD_RING, RING, ROSE })
            world.AddItem(bob, tpid, 1);
        uint gold = bob.bag.First(i => i.tpid == GOLD_RING).id;
        List<ServerStandIn.BagItem> used = new List<ServerStandIn.BagItem>();
        Assert.Equal(World.ERR_REFUSED, world.ChangeRing(bob, gold, used));
        Marry(world, ann, bob);
        // Not a ring, not above the couple's, not of the bag: refused.
        Assert.Equal(World.ERR_REFUSED, world.ChangeRing(bob, bob.bag.First(i => i.tpid == ROSE).id, used));
        Assert.Equal(World.ERR_REFUSED, world.ChangeRing(bob, bob.bag.First(i => i.tpid == RING).id, used));
        Assert.Equal(World.ERR_REFUSED, world.ChangeRing(ann, gold, used));
        Assert.Equal(World.OK, world.ChangeRing(bob, gold, used));
        Assert.Equal((GOLD_RING, GOLD_RING, 0u), (world.Ring(ann), world.Ring(bob), used.Single().cnt));
    }

    [Fact]
    public void AnInteractionOfTheMarriedViewIsPaidAndBringsBothSpousesSweetness()
    {
        clans.Passed(27);
    }

    [Fact]
    public void TheSweetnessTabRaisesTheSweetnessALevelForItsPointsAndTheSpouseSeesIt()
    {
        clans.Passed(28);
    }

    [Fact]
    public void TheRingPageChangesTheCouplesRingForOneOfTheBagWhichBothSpousesWear()
    {
        clans.Passed(29);
    }

    /// <summary>
    /// The ring page of a couple that wears the highest ring of general.xml MarryRing (the Jade Ring) offers no ring: its
    /// cells and their background are hidden.
    /// </summary>
    [Fact]
    public void TheRingPageOfACoupleWearingTheHighestRingOffersNone()
    {
        using (new ModelTests.GameWorld())
        {
            UnityEngine.GameObject page = new UnityEngine.GameObject("_toMarry");
            page.SetActive(false);
            ToMarry couple = page.AddComponent<ToMarry>();
            couple.ChangeRingList = new UnityEngine.GameObject("ChangeRingList").transform;
            for (int i = 0; i < 4; i++)
            {
                UnityEngine.GameObject cell = new UnityEngine.GameObject("cell_" + i);
                cell.transform.parent = couple.ChangeRingList;
                new UnityEngine.GameObject("Label").AddComponent<UILabel>().transform.parent = cell.transform;
            }
            couple.SwitchBg = new UnityEngine.GameObject("SwitchBg").AddComponent<UISprite>();
            GameDataManager.marryData.marryeqp = new List<msg_marry_marryeqp> { new msg_marry_marryeqp { tpid = 46003 } };
            couple.OpenRingPlaneState();
            Assert.False(couple.ChangeRingList.GetChild(0).gameObject.activeSelf || couple.ChangeRingList.GetChild(1).gameObject.activeSelf);
            Assert.False(couple.SwitchBg.gameObject.activeSelf);
        }
    }

    [Fact]
    public void TheMarriedViewsPrivatePanelTellsOfTheCouplesTeamAndLogShowsTheSpouseAndAddressesAWhisper()
    {
        clans.a.Passed(31);
    }

    [Fact]
    public void ThePrivatePanelsTeleportTakesThePlayerToTheSpousesPlace()
    {
        clans.a.Passed(37);
    }

    [Fact]
    public void TheTreesRuleShowsAndItsFeedingOnIsRefusedWithoutSeeds()
    {
        clans.a.Passed(32);
    }

    [Fact]
    public void TheFlowerPanelCountsUpDownAndToTheMostTheIngotsBuyWithAutoBuy()
    {
        clans.a.Passed(33);
    }

    /// <summary>
    /// Of the letters listed, the first, twelve days old, has no days left; the others, new, ten.
    /// </summary>
    [Fact]
    public void TheNewMailTipOfTheWorldsEntryOpensTheFirstPageOfAThousandMailsListedTakenAndDeleted()
    {
        clans.a.Passed(34);
        string labels = clans.a.LabelsAfter("click UI Root/Camera/Pad_mail/left/btn_onekey");
        Assert.Contains("dayText = 0", labels);
        Assert.Contains("dayText = 10", labels);
    }

    /// <summary>
    /// The take-all asks for each letter's attachment, which none has: no refusal shows beside the one taken.
    /// </summary>
    [Fact]
    public void TheMailsTakeAllOverLettersWithoutAttachmentsShowsNoRefusal()
    {
        clans.a.Passed(34);
        Assert.DoesNotContain("could not be taken", clans.a.LabelsAfter("click UI Root/Camera/Pad_mail/left/btn_onekey"));
    }

    [Fact]
    public void TheMarriagesLevelTabShowsItsCouplesCopyWhoseEnterButtonGoesIntoIt()
    {
        clans.a.Passed(39);
    }

    [Fact]
    public void TheDivorceFromASpouseGoneIsRefusedWhileTheSpouseIsOnline()
    {
        clans.a.Passed(40);
    }

    [Fact]
    public void AnEnemyIsRemovedFromTheEnemiesList()
    {
        clans.a.Passed(35);
    }

    [Fact]
    public void TheProposalPagesAdvertGoesOutOnceAMinuteAndItsCloseClosesTheScreen()
    {
        clans.a.Passed(36);
    }

    [Fact]
    public void AProposalPagesRingIsBoughtForItsIngots()
    {
        clans.a.Passed(42);
    }

    [Fact]
    public void TheProposalPagesGoldRingIsBoughtForItsIngots()
    {
        clans.b.Passed(46);
        // The proposal page lists neither the married view's parts nor its friends' popup, closed.
        string shown = clans.b.LabelsAfter("wait 300 Ring_2/pirce = 20");
        foreach (string part in new[] { "TogLabs_", "HandbtnName", "serectlab", "popupList/" })
            Assert.DoesNotContain(part, shown);
    }

    /// <summary>
    /// A friend's row names its class for its camp and tier (carrname CLASS_CAMP_TIER): a Warrior of camp 2.
    /// </summary>
    [Fact]
    public void AFriendOfTheSecondCampNamesItsClass()
    {
        clans.a.Passed(43);
    }

    /// <summary>
    /// The day's wage of a clan's member, its bound ingots (seen in the bound-ingot shop's tip), taken once a day.
    /// </summary>
    [Fact]
    public void AClanMemberTakesTheDaysWageOnce()
    {
        clans.b.Passed(45);
    }

    /// <summary>
    /// A join refused while the friend is in no team leaves no reply behind: once she has made a team, the next join
    /// asks her info anew and reaches her.
    /// </summary>
    [Fact]
    public void AFriendsJoinButtonAsksItsTeamsLeaderOnceSheMadeIt()
    {
        run.b.Passed(19);
        run.Passed(18);
    }

    [Fact]
    public void TheClanScreensCloseButtonClosesIt()
    {
        clans.a.Passed(44);
        Assert.DoesNotContain("Pad_Clan/", clans.a.LabelsAfter("click UI Root/Camera/Pad_Clan/btn_close"));
    }

    [Fact]
    public void ADivorceAskedOfTheSpouseIsAgreedAndBothAreDivorced()
    {
        clans.Passed(11);
    }

    [Fact]
    public void ADivorceIsAskedOfTheMateAloneAndEndsTheMarriageOnlyWhenAgreed()
    {
        World world = NewWorld();
        Role ann = Prepare(world, "ann", "Ann", 1, 1);
        Role bob = Prepare(world, "bob", "Bob", 1, 0);
        Role asker;
        // Unmarried: no divorce to ask; no answer to a divorce not asked.
        Assert.Equal(World.ERR_REFUSED, world.AskDivorce(ann));
        Marry(world, ann, bob);
        Assert.Equal(RING, world.Ring(bob));
        Assert.Equal(World.ERR_REFUSED, world.AnswerDivorce(bob, true, out asker));
        // Refused, the two stay married and the request is spent; asked again and agreed, they are married no more.
        Assert.Equal(World.OK, world.AskDivorce(ann));
        Assert.Equal(World.ERR_REFUSED, world.AnswerDivorce(ann, true, out asker));
        Assert.Equal(World.OK, world.AnswerDivorce(bob, false, out asker));
        Assert.Same(ann, asker);
        Assert.Equal(bob.cid, world.Mate(ann));
        Assert.Equal(World.ERR_REFUSED, world.AnswerDivorce(bob, true, out asker));
        Assert.Equal(World.OK, world.AskDivorce(ann));
        Assert.Equal(World.OK, world.AnswerDivorce(bob, true, out asker));
        Assert.Equal((0u, 0u, 0u), (world.Mate(ann), world.Mate(bob), world.Ring(ann)));
    }

    [Fact]
    public void AForcedDivorceDivorcesBothWithNoAnswerAsked()
    {
        clans.Passed(15);
    }

    /// <summary>
    /// A divorce without the mate's answer (c2s_marry tp 8): forced at once, or, for a mate that is gone, only while
    /// the mate is not online; a divorce asked before is spent with the marriage.
    /// </summary>
    [Fact]
    public void ADivorceWithoutAnAnswerIsForcedOrForAMateThatIsNotOnline()
    {
        World world = NewWorld();
        Role ann = Prepare(world, "ann", "Ann", 1, 1);
        Role bob = Prepare(world, "bob", "Bob", 1, 0);
        Assert.Equal(World.ERR_REFUSED, world.ForceDivorce(ann, true, false));
        Marry(world, ann, bob);
        world.AskDivorce(ann);
        Assert.Equal(World.ERR_REFUSED, world.ForceDivorce(ann, false, true));
        Assert.Equal(World.OK, world.ForceDivorce(ann, false, false));
        Assert.Equal((0u, 0u, 0u), (world.Mate(ann), world.Mate(bob), world.Ring(bob)));
        Assert.Equal(World.ERR_REFUSED, world.AnswerDivorce(bob, true, out _));
    }

    [Fact]
    public void AProposalNeedsAnUnmarriedFriendOfTheCampAndLevelAndARingAndItsAnswer()
    {
        World world = NewWorld();
        Role ann = Prepare(world, "ann", "Ann", 1, 1);
        Role bob = Prepare(world, "bob", "Bob", 1, 0);
        Role proposer;
        ServerStandIn.BagItem ring;
        foreach (Role r in new[] { ann, bob })
            r.camp = 1;
        world.AddItem(ann, RING, 1);
        // Not friends, then below the level, then another camp: refused.
        Assert.Equal(World.ERR_REFUSED, world.Propose(ann, bob.cid, RING));
        world.AddBuddy(ann, bob.cid, 1, out _);
        Assert.Equal(World.ERR_REFUSED, world.Propose(ann, bob.cid, RING));
        ann.level = bob.level = World.MARRY_LEVEL;
        bob.camp = 2;
        Assert.Equal(World.ERR_REFUSED, world.Propose(ann, bob.cid, RING));
        bob.camp = 1;
        // No ring of that kind; an answer to no proposal.
        Assert.Equal(World.ERR_REFUSED, world.Propose(ann, bob.cid, CLAN_BADGE));
        Assert.Equal(World.ERR_REFUSED, world.Answer(bob, ann.cid, true, out proposer, out ring));
        // Refused once, the proposal is gone; made again and accepted, the ring is used and both are married.
        Assert.Equal(World.OK, world.Propose(ann, bob.cid, RING));
        Assert.Equal(World.OK, world.Answer(bob, ann.cid, false, out proposer, out ring));
        Assert.Equal(World.ERR_REFUSED, world.Answer(bob, ann.cid, true, out proposer, out ring));
        Assert.Equal(World.OK, world.Propose(ann, bob.cid, RING));
        Assert.Equal(World.OK, world.Answer(bob, ann.cid, true, out proposer, out ring));
        Assert.DoesNotContain(ann.bag, i => i.tpid == RING);
        Assert.Equal(bob.cid, world.Mate(ann));
        Assert.Equal(ann.cid, world.Mate(bob));
        world.AddItem(ann, RING, 1);
        Assert.Equal(World.ERR_REFUSED, world.Propose(ann, bob.cid, RING));
    }

    [Fact]
    public void AClansLeaderWinsTheCityWarsCopyAndTheHallsCityWarTabNamesItsClanTheHolderToBoth()
    {
        clans.Passed(30);
    }

    /// <summary>
    /// Part 47: the married view, closed by its button (Pad_Marry.CloseUI, which only a divorce called), shows no more,
    /// and the marriage stands.
    /// </summary>
    [Fact]
    public void TheMarriedViewsCloseButtonClosesTheMarriageScreen()
    {
        clans.Passed(47);
        Assert.DoesNotContain("Pad_Marry/", clans.a.LabelsAfter("click UI Root/Camera/Pad_Marry/MarriedBg/btn_close"));
    }

    /// <summary>
    /// Part 48: the love skill's detail, closed by its button (ShowMarrySkill.Close, which nothing called), shows no
    /// more, and the tree page stays (at its top level: its mark, no feed or raise button).
    /// </summary>
    [Fact]
    public void TheLoveSkillsDetailClosesByItsButton()
    {
        clans.b.Passed(48);
        string shown = clans.b.LabelsAfter("click UI Root/Camera/Pad_Marry/lovetree/showMarrySkill/btn_close");
        Assert.DoesNotContain("showMarrySkill/", shown);
        Assert.Contains("lovetree/SkillList/skill_0/", shown);
        // The tree at its top level: its mark's caption, none of its feed and raise buttons'.
        Assert.Contains("lovetree/Max/loveTreeLabs_7 = ", shown);
        foreach (string caption in new[] { "loveTreeLabs_4", "loveTreeLabs_5", "loveTreeLabs_6" })
            Assert.DoesNotContain(caption, shown);
    }
}
