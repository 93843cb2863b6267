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
    public void TheMissionsScreenListsTheMissionThatMayBeTakenWithItsGoalAndAwards()
    {
        run.Passed(2);
    }
}
