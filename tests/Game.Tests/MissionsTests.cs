using Xunit;

/// <summary>
/// The missions' jobs as a player reaches them: the example script (host/examples/Missions.txt) against the server
/// stand-in, up to the end of a job (the next "# N." heading); each of its waits checks a shown label.
/// </summary>
[Collection("Engine")]
public class MissionsTests
{
    [Fact]
    public void TheMissionLineIsTakenFromTheTrackAndHandedInForItsAwards()
    {
        StartTests.RunExample("Missions.txt", "# 2.");
    }
}
