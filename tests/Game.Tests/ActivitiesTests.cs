using Xunit;

/// <summary>
/// The activity jobs, as the example script (host/examples/Activities.txt) types them against the server stand-in: the
/// script runs once, and each job's test checks the commands of its part ("# N." and what follows) did what they say.
/// </summary>
[Collection("Engine")]
public class ActivitiesTests : IClassFixture<ActivitiesTests.Run>
{
    public class Run : ExampleScript
    {
        public Run() : base("Activities.txt")
        {
        }
    }

    readonly Run run;

    public ActivitiesTests(Run run)
    {
        this.run = run;
    }

    [Fact]
    public void TheActivityHallListsTodaysActivitiesAndRefusesOneAboveTheRolesLevel()
    {
        run.Passed(0);
        run.Passed(1);
    }
}
