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
    /// <summary>
    /// One run of the example script: each part's failed commands ("command: ..." results), by the part's number.
    /// </summary>
    public class Run
    {
        public readonly Dictionary<int, List<string>> failures = new Dictionary<int, List<string>>();

        public Run()
        {
            HostOptions options = new HostOptions();
            options.FramePace = 1f / 200f;
            GameHost host = GameHost.Start(options);
            try
            {
                int part = 0;
                failures[part] = new List<string>();
                foreach (string line in File.ReadLines(Path.Combine(host.RepoRoot, "host", "examples", "Commerce.txt")))
                {
                    Match m = Regex.Match(line, "^# (\\d+)\\.");
                    if (m.Success)
                    {
                        part = int.Parse(m.Groups[1].Value);
                        failures[part] = new List<string>();
                    }
                    string result = host.Execute(line);
                    if (Regex.IsMatch(result, "^(click|type|frames|wait|unknown command)\\b"))
                        failures[part].Add(line + " -> " + result);
                }
            }
            finally
            {
                for (int i = 0; i < 60; i++)
                    host.RunFrame();
                NetworkManager.ClientHandle.Disconnect(false);
                host.Dispose();
                AssetBundleManagerNew.ReleaseAllAssetbundles();
            }
        }

        public void Passed(int part)
        {
            Assert.True(failures.ContainsKey(part), "part " + part + " of the script did not run");
            Assert.Empty(failures[part]);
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
