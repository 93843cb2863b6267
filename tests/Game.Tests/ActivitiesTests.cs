using System.IO;
using Xunit;

/// <summary>
/// The activity jobs, as the example script (host/examples/Activities.txt) types them against the server stand-in: the
/// script runs once, with the server stand-in pointed at the example's update folder (host/examples/update: version 2, one
/// changed bundle, the hotfix patch), and each job's test checks the commands of its part ("# N." and what follows) did
/// what they say.
/// </summary>
[Collection("Engine")]
public class ActivitiesTests : IClassFixture<ActivitiesTests.Run>
{
    public class Run : ExampleScript
    {
        /// <summary>The game's log of the run (the update's steps and the stand-in's requests).</summary>
        public readonly string log;

        public Run() : this(Path.GetTempFileName())
        {
        }

        Run(string logFile) : base("Activities.txt", "--updates", Path.Combine(Root(), "host", "examples", "update"), "--log", logFile)
        {
            log = File.ReadAllText(logFile);
            File.Delete(logFile);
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
        run.Passed(1);
    }

    [Fact]
    public void TheUpdateDownloadsTheChangedBundleOfTheServersNewerVersion()
    {
        // Part 5 waits for the login screen's "Res v2".
        run.Passed(5);
        Assert.Contains("resource version local 0 server 2", run.log);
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
}
