using System.IO;
using System.Linq;
using ServerStandIn;
using Xunit;

/// <summary>
/// The role's own screens, as the example script (host/examples/Character.txt) types them against the server stand-in:
/// the script runs once, and each job's test checks that the commands of its part ("# N." and what follows) did what
/// they say (each wait shows what the server computed).
/// </summary>
public class CharacterTests : IClassFixture<CharacterTests.Run>
{
    /// <summary>
    /// One run of the script, against a server stand-in of the test's own, whose state the tests read after it.
    /// </summary>
    public class Run : System.IDisposable
    {
        public readonly GameServerStandIn server = StartServer();
        public readonly ExampleScript script;

        public Run()
        {
            script = new ExampleScript("Character.txt", "--server", server.BaseUrl);
        }

        public void Dispose()
        {
            server.Stop();
        }
    }

    static GameServerStandIn StartServer()
    {
        string root = System.AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "Game.csproj")))
            root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
        return GameServerStandIn.Start(Path.Combine(root, "stubs", "server"));
    }

    readonly Run run;

    public CharacterTests(Run run)
    {
        this.run = run;
    }

    [Fact]
    public void ASkillIsRaisedForTheGoldOfItsLevelRowsUpToTheRoleLevelThatTheyAsk()
    {
        run.script.Passed(0);
        run.script.Passed(1);
        // Levels 1 and 2 cost the 100 and 200 gold of their rows, of the 1000 a new role has.
        World world = run.server.world;
        lock (world)
            Assert.Equal(700u, world.Roles(world.Login("alice", "secret1"), 1)[0].gold);
    }

    [Fact]
    public void APetGrowsByItsBreederRowsWhileTheRoleHasThePointsTheyAsk()
    {
        run.script.Passed(3);
    }

    [Fact]
    public void ARoleOfLevelTwoWithoutACampIsGivenOneThatTheServerKeepsAndTheNameLineShows()
    {
        run.script.Passed(7);
        World world = run.server.world;
        Role alpha;
        lock (world)
            alpha = world.Roles(world.Login("alice", "secret1"), 1)[0];
        Assert.InRange(alpha.camp, 1u, 2u);
        Assert.EndsWith("Lable_Name = 2 Lv(Tier 1) " + (alpha.camp == 1 ? "Order" : "Chaos"), run.script.output.Split('\n').Last(l => l.Contains("Lable_Name")).Trim());
    }

    [Fact]
    public void RenamingIsForVipRolesOnly()
    {
        run.script.Passed(5);
    }

    [Fact]
    public void AVipRoleIsRenamedForARenameCardOnceItsNameIsNotTaken()
    {
        GameServerStandIn server = StartServer();
        try
        {
            World world = server.world;
            Role vera, wolf;
            lock (world)
            {
                world.Register("vera", "secret1");
                Account account = world.Login("vera", "secret1");
                world.CreateRole(account, 1, "Wolf", 2, 0, 0, out wolf);
                world.CreateRole(account, 1, "Vera", 1, 1, 0, out vera);
                // The test's own call: no payment is made here.
                world.SetVip(vera, 1);
                world.AddItem(vera, 868, 1);
            }
            ExampleScript script = new ExampleScript("CharacterVip.txt", "--server", server.BaseUrl);
            script.Passed(0);
            script.Passed(1);
            lock (world)
            {
                Assert.Equal("Gamma", vera.name);
                Assert.DoesNotContain(vera.bag, b => b.tpid == 868);
            }
        }
        finally
        {
            server.Stop();
        }
    }
}
