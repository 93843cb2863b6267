using System.Collections.Generic;
using NetSocket.Request;
using Xunit;

/// <summary>
/// The missions' jobs, as the example script (host/examples/Missions.txt) types them against the server stand-in: the
/// script runs once, and each job's test checks that the commands of its part ("# N." and what follows) did what they
/// say.
/// </summary>
[Collection("Engine")]
public class MissionsTests : IClassFixture<MissionsTests.Run>
{
    public class Run : ExampleScript
    {
        public Run() : base("Missions.txt")
        {
        }
    }

    readonly Run run;

    public MissionsTests(Run run)
    {
        this.run = run;
    }

    [Fact]
    public void TheMissionLineIsTakenFromTheTrackAndHandedInForItsAwards()
    {
        run.Passed(1);
    }

    [Fact]
    public void TheMissionsScreenListsTheMissionTakenWithItsGoalAndAwardsAndGoesAboutIt()
    {
        run.Passed(2);
    }

    [Fact]
    public void ADungeonIsEnteredFromItsScreenClearedForItsAwardsAndLeft()
    {
        run.Passed(3);
    }

    [Fact]
    public void TheQuizOpensFromTheTracksLinkAndJudgesAnAnswer()
    {
        run.Passed(4);
    }
}

/// <summary>
/// The rules that the mission line rests on, in the game's own mission data, with the server's messages handed to its
/// handlers and the mission table that the stand-in serves: when a taken mission's goal is met, and what handing it
/// in opens.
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
}
