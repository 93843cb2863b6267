using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using NetSocket;
using NetSocket.Request;
using System.Threading.Tasks;
using ServerStandIn;
using Xunit;

/// <summary>
/// Teams and trade of two players, as the example scripts host/examples/teams-a.txt and teams-b.txt type them: two
/// hosts, each in a process of its own, against one server stand-in that holds their roles (of the level that trade
/// asks for, with their stacks); each job's test checks the commands of its part in both scripts did what they say.
/// </summary>
[Collection("Engine")]
public class TeamsTests : IClassFixture<TeamsTests.Run>
{
    public class Run
    {
        public readonly ExampleScript a;
        public readonly ExampleScript b;

        public Run()
        {
            GameServerStandIn s = GameServerStandIn.Start(Path.Combine(ConfigTests.RepoRoot(), "stubs", "server"), 0, 0);
            try
            {
                lock (s.world)
                {
                    Role tess = Prepare(s.world, "tess", "Tess", 1, 1, 2002);
                    // Theo's Ruby a stack of 3, which trade splits; and a Bronze Sword, a piece that trade's Equipment
                    // tab lists alone.
                    Role theo = Prepare(s.world, "theo", "Theo", 2, 0, 1101);
                    s.world.AddItem(theo, 1101, 2);
                    s.world.AddItem(theo, 2002, 1);
                    // Tess leads the clan Wolves, founded for the Clan Badge (the items table's crtclan) as the clan
                    // screen's founding spends it.
                    s.world.AddItem(tess, 869, 1);
                    s.world.CreateClan(tess, 869, "Wolves", out _, out _);
                    // Gold and yuanbao for her clan's donation page's counts (its gold goes in steps of 100000) and its
                    // million given at once (not three, nor five).
                    tess.gold = 4500000;
                    tess.yb = 250;
                }
                // The second enters the world once the first is there (the first's script taps the other by its
                // instance id).
                Task<ExampleScript> first = Task.Run(() => new ExampleScript("teams-a.txt", "--server", s.BaseUrl));
                for (int i = 0; i < 1200 && s.Online("Tess") == null; i++)
                    Thread.Sleep(50);
                b = new ExampleScript("teams-b.txt", "--server", s.BaseUrl);
                a = first.Result;
            }
            finally
            {
                s.Stop();
            }
        }

        /// <summary>
        /// An account with a role of level 51 in camp 1, whose bag holds one item of tpid alone.
        /// </summary>
        static Role Prepare(World world, string account, string name, uint carr, uint sex, uint tpid)
        {
            Role role;
            world.Register(account, "secret1");
            world.CreateRole(world.Login(account, "secret1"), 1, name, carr, sex, 1, out role);
            role.level = 51;
            role.bag.Clear();
            world.AddItem(role, tpid, 1);
            return role;
        }
    }

    readonly Run run;

    public TeamsTests(Run run)
    {
        this.run = run;
    }

    /// <summary>
    /// Part 1: the other member's slot shows its power as its own screen shows it (the stand-in's teammate carries it).
    /// </summary>
    [Fact]
    public void APlayerInvitedIntoATeamSaysYesBothSeeTheMembersAndItLeaves()
    {
        run.a.Passed(0);
        run.b.Passed(0);
        run.a.Passed(1);
        run.b.Passed(1);
    }

    [Fact]
    public void TwoPlayersTradeTheirItemsAndACalledOffTradeEndsForBoth()
    {
        run.a.Passed(2);
        run.b.Passed(2);
    }

    /// <summary>
    /// Part 3: once in the team, the team screen's list of teams shows no row (it is hidden with its page).
    /// </summary>
    [Fact]
    public void APlayerAsksToJoinATeamOfTheListAndItsLeaderSaysYes()
    {
        run.a.Passed(3);
        run.b.Passed(3);
        Assert.DoesNotContain("teamTeamLis/", run.b.LabelsAfter("click UI Root/Camera/Pad_Team/TeamTeamObj/teamTeamLis/teamTeamItem(Clone)/addBtn"));
    }

    /// <summary>
    /// Part 8: a line of the chat room's team radio, then the main screen's "I am here" (the own row's menu of the team
    /// list, Pad_MainGUI.OnClickArrbtnFasong: channel 3, the map and the place), each shown to the other member.
    /// </summary>
    [Fact]
    public void ALineOnTheTeamsChannelAndTheIAmHereOfTheTeamListReachTheOtherMember()
    {
        run.a.Passed(8);
        run.b.Passed(8);
    }

    /// <summary>
    /// Part 4 ends, for the other member, with the leader's word on channel 7 (TeamScript.enterLevel: the string of the
    /// goal's kind, levelState, which the team's copy picks by its row of general.xml zudui_level): the Gem dungeon's.
    /// </summary>
    [Fact]
    public void TheLeadersNoCallsTheReadyCheckOffAndOnTheOthersYesTheTeamGoesIntoTheDungeon()
    {
        run.a.Passed(4);
        run.b.Passed(4);
    }

    /// <summary>
    /// Part 5 ends with the old leader's labels (the `labels` command's lines, after its own): its team screen shows the
    /// new leader first, and no Enter button.
    /// </summary>
    [Fact]
    public void TheLeaderPutsAMemberOutAndMakesAnotherTheLeaderFromTheTeamScreen()
    {
        run.a.Passed(5);
        run.b.Passed(5);
        string shown = run.a.LabelsAfter("wait 300 member_1/msgGo/name = [00ff00]Tess[-]");
        Assert.Contains("Pad_Team/TeamPrefabList/member_0/msgGo/name = Theo", shown);
        Assert.DoesNotContain("enterCopyBtn", shown);
    }

    /// <summary>
    /// Part 9 closes the team screen's tips, the list of all teams and the requests' tip: the labels after each show
    /// none of it, nor the main screen's tip of join requests, answered through the team screen.
    /// </summary>
    [Fact]
    public void TheTeamScreensButtonsDropSetAndRecruitForTheGoalListAllTeamsRefreshAndShowTheRequests()
    {
        run.a.Passed(9);
        run.b.Passed(9);
        Assert.DoesNotContain("Pad_Team/helpTips", run.a.LabelsAfter("click UI Root/Camera/Pad_Team/helpTips"));
        string shown = run.a.LabelsAfter("click UI Root/Camera/ToolTipsManager/ToolApplyPanelTip/closeBtn");
        Assert.DoesNotContain("ToolApplyPanelTip/", shown);
        Assert.DoesNotContain("BottomTips_6/", shown);
        Assert.DoesNotContain("ToolTeamPanelTip/", run.b.LabelsAfter("click UI Root/Camera/ToolTipsManager/ToolTeamPanelTip/btn_close"));
    }

    [Fact]
    public void TheMainScreensTeamListFollowsGoesToHandsTheLeadPutsOutAndLeaves()
    {
        run.a.Passed(10);
        run.b.Passed(10);
    }

    /// <summary>
    /// Part 11: the gold offered (through its panel, then typed into its field: Pad_Trade.inputTradeGold on the field's
    /// submit) shows on both sides; the gold's panel and the other player's actions, closed, show no more.
    /// </summary>
    [Fact]
    public void TheTradesGoldIsOfferedOrRefusedAndTheActionsOnAPlayerClose()
    {
        run.a.Passed(11);
        run.b.Passed(11);
        Assert.DoesNotContain("goldInputPanel/", run.a.LabelsAfter("click UI Root/Camera/Pad_Trade/goldInputPanel/btn_close"));
        Assert.DoesNotContain("Pad_Trade/", run.b.LabelsAfter("click UI Root/Camera/Pad_Trade/seeTip/btn_close"));
    }

    /// <summary>
    /// Part 12: the paid refresh's confirmation (its text and captions too), the actions on a member, the notice's page
    /// and the impeachment's page, closed, show no more.
    /// </summary>
    [Fact]
    public void TheClanScreensRequestsLogDonationCountsFoundingPanelMemberActionsAndImpeachment()
    {
        run.a.Passed(12);
        run.b.Passed(12);
        Assert.DoesNotMatch("_clanTask/(showtip/|tip =|lable6 =)", run.a.LabelsAfter("click UI Root/Camera/Pad_Clan/_clanTask/showtip/btn_cancel"));
        string shown = run.a.LabelsAfter("click UI Root/Camera/Pad_Clan/MyClanPage/WritePage/btn_cancel");
        Assert.DoesNotContain("LeaderPage/", shown);
        Assert.DoesNotContain("WritePage/", shown);
        Assert.DoesNotContain("FireLeaderPage/", run.b.LabelsAfter("click UI Root/Camera/Pad_Clan/MyClanPage/FireLeaderPage/btn_close"));
    }

    /// <summary>
    /// Part 13: the split panel, closed, and the trade requests, cleared, show no more; the requests' page shows none of
    /// the other pages' labels.
    /// </summary>
    [Fact]
    public void TheTradesSplitPutsPartOfAStackInAndTheOtherPlayersActionsAndTheRequestsClearAllWork()
    {
        run.a.Passed(13);
        run.b.Passed(13);
        string shown = run.a.LabelsAfter("click UI Root/Camera/Pad_Trade/tradeApply/btn_clear");
        Assert.DoesNotContain("applyGrid/", shown);
        Assert.All(shown.Split('\n').Where(l => l.Contains("/Pad_Trade/")), l => Assert.Contains("/Pad_Trade/tradeApply/", l));
        Assert.DoesNotContain("splitObj/", run.b.LabelsAfter("click UI Root/Camera/Pad_Trade/splitObj/btn_close"));
    }

    [Fact]
    public void TheLeadersInvitedOnlyBoxFlagsTheRecruitingsLink()
    {
        run.a.Passed(14);
    }

    /// <summary>
    /// Part 15: the invitation's list, closed, shows no more.
    /// </summary>
    [Fact]
    public void TheInvitationListOfAnEmptySlotInvitesAClanMember()
    {
        run.a.Passed(15);
        Assert.DoesNotContain("ToolInvitePanelTip/", run.a.LabelsAfter("click UI Root/Camera/ToolTipsManager/ToolInvitePanelTip/closeBtn"));
    }

    /// <summary>
    /// Part 16: the founding panel, closed, shows no more; the search for a name of no clan lists none.
    /// </summary>
    [Fact]
    public void TheClanScreensDonationsTasksNoticeChatRenameFoundingCloseAndSearch()
    {
        run.a.Passed(16);
        run.b.Passed(16);
        Assert.DoesNotContain("_CreatClanPanel/", run.b.LabelsAfter("click UI Root/Camera/Pad_Clan/_CreatClanPanel/btn_close"));
        Assert.DoesNotContain("ClanListPrefab(Clone)/", run.b.LabelsAfter("type UI Root/Camera/Pad_Clan/StringSearch = Bears"));
    }

    [Fact]
    public void TheClansActionsOnAMemberRankPutOutInviteChatAndHandTheLead()
    {
        run.a.Passed(17);
        run.b.Passed(17);
    }

    /// <summary>
    /// Part 18: on the Equipment tab, the trade's bag lists the piece alone: no cell shows the Rubies' count; on the
    /// Material tab (Pad_Trade.PutItemInCurrentPackage: item types 3, 4 and 6) the Rubies alone, of the items table's
    /// type 4, which the bag's and the player shop's Material tabs read as a material too.
    /// </summary>
    [Fact]
    public void TheTradesEquipmentAndMaterialTabsListTheirKindsAlone()
    {
        run.b.Passed(18);
        Assert.DoesNotContain("bagObj/GuiBagItem(Clone)/LabelCount = 3", run.b.LabelsAfter("click UI Root/Camera/Pad_Trade/trade/BtnEquipment"));
        string shown = run.b.LabelsAfter("click UI Root/Camera/Pad_Trade/trade/BtnMaterial");
        Assert.Contains("Pad_Trade/bagObj/GuiBagItem(Clone)/LabelCount = 3", shown);
        Assert.Contains("Pad_Trade/trade/capLabel = 1/60", shown);
    }

    /// <summary>
    /// Part 19: the territory's log tab shows the log's page alone, not the skills' or the shop's rows before it.
    /// </summary>
    [Fact]
    public void TheClansTerritoryTabsRecruitOnTheCampChannelAndShowTheSkillsShopAndLog()
    {
        run.a.Passed(19);
        string shown = run.a.LabelsAfter("click UI Root/Camera/Pad_Clan/ClanZhongDi/ZD_Toggle/danganrizhi");
        Assert.DoesNotContain("template(Clone)/attrName", shown);
        Assert.DoesNotContain("shopParent/0/attrName", shown);
    }

    /// <summary>
    /// Part 20: the PK picker, closed, shows no more.
    /// </summary>
    [Fact]
    public void ThePkPickerSetsTheStateFromLevel50()
    {
        run.a.Passed(20);
        Assert.DoesNotContain("ToolChangePk/", run.a.LabelsAfter("click UI Root/Camera/ToolTipsManager/ToolChangePk/btn_close"));
    }


    /// <summary>
    /// Part 6: the end screen's row of the other member shows its power, as the team screen's slot does (part 1).
    /// </summary>
    [Fact]
    public void TheEndScreensInvitationOfATeamDungeonTakesAMemberIntoTheClan()
    {
        run.a.Passed(6);
        run.b.Passed(6);
    }

    [Fact]
    public void APlayerGoingOfflineLeavesItsTeam()
    {
        run.a.Passed(7);
    }

    /// <summary>
    /// Part 21: the end screen's next button (CopyEndPanel.ShowPart2) shows the team page's awards in the place of the
    /// members' rows.
    /// </summary>
    [Fact]
    public void TheEndScreensTeamPageShowsItsAwardsPartInThePlaceOfTheMembers()
    {
        run.a.Passed(21);
        string shown = run.a.LabelsAfter("click UI Root/Camera/pad_CopyEnd/ZuDuiPage/teamPart1/btn_next");
        Assert.Contains("pad_CopyEnd/ZuDuiPage/teamPart2/addExpLable = EXP +", shown);
        Assert.DoesNotContain("teamPart1/", shown);
    }

    /// <summary>
    /// Part 22: the mission track's view of a player in no team (TeamShow) finds a team and makes one.
    /// </summary>
    [Fact]
    public void TheMissionTracksNoTeamViewFindsAndMakesATeam()
    {
        run.a.Passed(22);
    }

    /// <summary>
    /// The team's data as its messages change it: a request to join is kept once a player (its latest), a member that
    /// joins or leaves is in the list or not, and the player that leaves has no team.
    /// </summary>
    [Fact]
    public void TheTeamKeepsItsRequestsOncePerPlayerAndItsMembersAsTheyComeAndGo()
    {
        uint self = PlayerManager.characterInfo.cid;
        PlayerManager.characterInfo.cid = 7;
        try
        {
            TeamData team = new TeamData();
            team.on_create_team(3);
            team.set_teammates(new List<team_teammate> { new team_teammate { cid = 7 } });
            team.add_req(new s2c_join_team_req { ply = new team_teammate { cid = 9, level = 1 } });
            team.add_req(new s2c_join_team_req { ply = new team_teammate { cid = 9, level = 2, name = "Ivo" } });
            Assert.Equal("Ivo", team.get_team_join_reqs().Single().name);
            team.add_teammate(new s2c_player_join_team { ply = new team_teammate { cid = 9 } });
            team.add_teammate(new s2c_player_join_team { ply = new team_teammate { cid = 11 } });
            team.remove_teammate(new s2c_leave_team { cid = 9 });
            Assert.Equal(new uint[] { 7, 11 }, team.teamdata.Select(t => t.cid));
            Assert.True(team.isLeader);
            team.remove_teammate(new s2c_leave_team { cid = 7 });
            Assert.False(team.selfHasTeam);
            Assert.Empty(team.teamdata);
        }
        finally
        {
            PlayerManager.characterInfo.cid = self;
        }
    }

    /// <summary>
    /// Part 23: the recruiting's tip, closed by its button (UIToolWriteTip.close), shows no more, and its line shows
    /// nowhere.
    /// </summary>
    [Fact]
    public void TheRecruitingTipClosesUnsentByItsButton()
    {
        run.a.Passed(23);
        string shown = run.a.LabelsAfter("click UI Root/Camera/ToolTipsManager/ToolWriteTip/btn_close");
        Assert.DoesNotContain("ToolWriteTip/", shown);
        Assert.DoesNotContain("Looking for members", shown);
    }

    /// <summary>
    /// Part 24: the team tip's captions show with their pages (the invitation's, the join requests'), and none on the
    /// main screen before an invitation shows.
    /// </summary>
    [Fact]
    public void TheTeamTipsCaptionsShowWithTheirPagesAlone()
    {
        run.a.Passed(24);
        run.b.Passed(24);
        Assert.DoesNotContain("ToolTeamTip/", run.b.LabelsAfter("wait 3000 Panel_HeadsDisplay/mRootObj/Tess/name = Tess"));
    }
}

/// <summary>
/// The server stand-in's rules for the leader's kick and hand-over, fed the cids as the game's requests carry them.
/// </summary>
public class TeamLeaderRulesTests
{
    /// <summary>
    /// A request as the server reads it (the package less its 2-byte header, the command byte first).
    /// </summary>
    static T Read<T>(T msg) where T : Protocol_base
    {
        byte[] data = msg.writebyte();
        BitsArray bits = new BitsArray();
        bits.set_byte_ary(data.Skip(3).ToArray());
        return (T)MessageHandler.Handler(bits, data[2], message_define.C2S_RPC_BASE_ID);
    }

    /// <summary>
    /// A world with three roles, the first leading a team that the other two joined.
    /// </summary>
    static Team TeamOfThree(out World world, out Role a, out Role b, out Role c)
    {
        string folder = Path.Combine(ConfigTests.RepoRoot(), "stubs", "server");
        Settings settings = Settings.Load(Path.Combine(folder, "data", "settings.json"));
        world = new World(settings, Path.GetFullPath(Path.Combine(folder, settings.tables)));
        Role[] roles = new Role[3];
        for (int i = 0; i < 3; i++)
        {
            world.Register("acct" + i, "secret1");
            world.CreateRole(world.Login("acct" + i, "secret1"), 1, "Role" + i, 1, 0, 0, out roles[i]);
        }
        a = roles[0];
        b = roles[1];
        c = roles[2];
        Team team = world.CreateTeam(a);
        team.invited.AddRange(new[] { b.cid, c.cid });
        world.JoinTeam(team, b);
        world.JoinTeam(team, c);
        return team;
    }

    /// <summary>
    /// Only the leader kicks or promotes, and only a member of its team; the new leader leads in its place.
    /// </summary>
    [Fact]
    public void OnlyTheLeaderKicksOrPromotesAMemberOfItsTeam()
    {
        World world;
        Role a, b, c;
        Team team = TeamOfThree(out world, out a, out b, out c);
        Assert.Equal(World.ERR_REFUSED, world.KickOrPromote(b, Read(new c2s_kick_team_member { cid = c.cid }).cid, true));
        Assert.Equal(World.ERR_REFUSED, world.KickOrPromote(a, Read(new c2s_kick_team_member { cid = 999 }).cid, true));
        Assert.Equal(World.OK, world.KickOrPromote(a, Read(new c2s_change_team_leader { cid = b.cid }).cid, false));
        Assert.Equal(b.cid, team.leader);
        Assert.Equal(World.ERR_REFUSED, world.KickOrPromote(a, c.cid, true));
        Assert.Equal(World.OK, world.KickOrPromote(b, Read(new c2s_kick_team_member { cid = a.cid }).cid, true));
        Assert.Null(world.TeamOf(a.cid));
        Assert.Equal(new[] { b.cid, c.cid }, team.members);
        Assert.Equal(World.ERR_REFUSED, world.KickOrPromote(b, a.cid, false));
    }

    /// <summary>
    /// The ready check's rules, fed the copy and the answers as the game's requests carry them: only the leader asks,
    /// for its team's copy, with all its members online, at least the copy's minply of them and each of its levels
    /// (the one outside named); a yes of all sends the team in, a no calls the check off. The dungeons screen's team
    /// entry (its c2s_create_lvl, of a team copy alone) goes by the same rules for a copy that the team did not publish.
    /// </summary>
    [Fact]
    public void OnlyTheLeaderOfATeamOfTheCopysSizeAndLevelsAsksAndAllYesesOrOneNoEndTheCheck()
    {
        World world;
        Role a, b, c;
        Team team = TeamOfThree(out world, out a, out b, out c);
        a.level = b.level = 51;
        uint ltpid = Read(new c2s_create_team { tp = 5, ltpid = 102, ldiff = 1, cost_tp = 1 }).ltpid;
        uint who;
        Assert.Equal(World.ERR_REFUSED, world.CheckTeamEntry(a, ltpid, cid => true, out who));
        team.ltpid = ltpid;
        Assert.Equal(World.ERR_REFUSED, world.CheckTeamEntry(b, ltpid, cid => true, out who));
        Assert.Equal(World.ERR_REFUSED, world.CheckTeamEntry(a, ltpid, cid => cid != b.cid, out who));
        Assert.Equal(World.ERR_TEAM_LEVEL, world.CheckTeamEntry(a, ltpid, cid => true, out who));
        Assert.Equal(c.cid, who);
        world.LeaveTeam(c);
        Assert.Equal(World.OK, world.CheckTeamEntry(a, ltpid, cid => true, out who));
        c2s_create_lvl direct = Read(new c2s_create_lvl { ltpid = 103, diff_lvl = 1 });
        Assert.True(world.TeamCopy(direct.ltpid));
        Assert.False(world.TeamCopy(101));
        Assert.Equal(World.ERR_REFUSED, world.CheckTeamEntry(a, direct.ltpid, cid => true, out who));
        Assert.Equal(World.OK, world.CheckTeamEntry(a, direct.ltpid, cid => true, out who, false));
        world.LeaveTeam(b);
        Assert.Equal(World.ERR_REFUSED, world.CheckTeamEntry(a, ltpid, cid => true, out who));
        team.invited.Add(b.cid);
        world.JoinTeam(team, b);
        bool all;
        Assert.Equal(World.ERR_REFUSED, world.AnswerTeamEntry(b, true, out all));
        team.ready = new List<uint> { a.cid };
        c2s_create_team yes = Read(new c2s_create_team { tp = 4, back = true, cid = b.cid });
        Assert.Equal(World.OK, world.AnswerTeamEntry(world.RoleOf(yes.cid), yes.back, out all));
        Assert.True(all);
        Assert.Equal(ltpid, team.entering);
        team.ready = new List<uint> { a.cid };
        Assert.Equal(World.OK, world.AnswerTeamEntry(a, Read(new c2s_create_team { tp = 4 }).back, out all));
        Assert.False(all);
        Assert.Null(team.ready);
    }
}
