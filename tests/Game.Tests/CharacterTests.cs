using System.IO;
using ServerStandIn;
using Xunit;

/// <summary>
/// The role's own screens, as the example script (host/examples/Character.txt) types them against the server stand-in:
/// the script runs once, and each job's test checks that the commands of its part ("# N." and what follows) did what
/// they say (each wait shows what the server computed).
/// </summary>
public class CharacterTests : IClassFixture<CharacterTests.Run>
{
    public class Run : ExampleScript
    {
        public Run() : base("Character.txt")
        {
        }
    }

    readonly Run run;

    public CharacterTests(Run run)
    {
        this.run = run;
    }

    [Fact]
    public void ASkillIsRaisedForTheGoldOfItsLevelRowsUpToTheRoleLevelThatTheyAsk()
    {
        run.Passed(0);
        run.Passed(1);
    }

    [Fact]
    public void APetGrowsByItsBreederRowsWhileTheRoleHasThePointsTheyAsk()
    {
        run.Passed(3);
    }

    [Fact]
    public void RenamingIsForVipRolesOnly()
    {
        run.Passed(5);
    }

    [Fact]
    public void AVipRoleIsRenamedForARenameCardOnceItsNameIsNotTaken()
    {
        string root = System.AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "Game.csproj")))
            root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
        GameServerStandIn server = GameServerStandIn.Start(Path.Combine(root, "stubs", "server"));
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
