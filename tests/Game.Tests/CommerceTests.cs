using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using AssetBundles;
using Host;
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
        public Run() : base("Commerce.txt")
        {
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
}
