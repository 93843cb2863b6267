using System.IO;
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

    [Fact]
    public void TheShopSellsForIngotsAndRefusesTooFewOnce()
    {
        run.Passed(0);
        run.Passed(1);
    }

    [Fact]
    public void TheLotteryDrawsForIngotsIntoThePrizeStoreAndItsPrizesGoToTheBag()
    {
        run.Passed(2);
    }

    [Fact]
    public void TheGiftBagSignsInForTheDayClaimsItsBoxAndRedeemsAGiftCodeOnce()
    {
        run.Passed(5);
    }

    /// <summary>
    /// The stand-in's rule the sign-in box rests on: general.cxml's box of one signed day (a Healing Potion) is not given
    /// before the role signs in, then once, and not again.
    /// </summary>
    [Fact]
    public void ASignInBoxWaitsForItsSignedDaysAndIsGivenOnce()
    {
        string folder = Path.Combine(ConfigTests.RepoRoot(), "stubs", "server");
        Settings settings = Settings.Load(Path.Combine(folder, "data", "settings.json"));
        World world = new World(settings, Path.GetFullPath(Path.Combine(folder, settings.tables)));
        Role role;
        world.Register("alice", "secret1");
        world.CreateRole(world.Login("alice", "secret1"), 1, "Alpha", 1, 0, 0, out role);
        Assert.Null(world.ClaimSignBox(role, 1));
        world.SignIn(role);
        ServerStandIn.BagItem potion = Assert.Single(world.ClaimSignBox(role, 1));
        Assert.Equal(1001u, potion.tpid);
        Assert.Null(world.ClaimSignBox(role, 1));
        Assert.Null(world.ClaimSignBox(role, 2));
        Assert.Equal(new[] { 1u }, world.FetchedSignBoxes(role));
    }

    [Fact]
    public void TheFirstRechargeGiftIsNotClaimableUnpaidAndLeadsToTheRechargePage()
    {
        run.Passed(4);
    }

    [Fact]
    public void APaymentStaysUnpaidAndGrantsNothing()
    {
        run.Passed(3);
        Assert.Contains("payment unpaid: {\"roleID\":\"1\",\"itemID\":\"1\"", run.log);
        Assert.DoesNotContain("payment paid", run.log);
    }
}
