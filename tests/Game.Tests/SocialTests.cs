using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using ServerStandIn;
using Xunit;

/// <summary>
/// The social jobs of two players, as the example scripts host/examples/social-a.txt and social-b.txt type them: two
/// hosts, each in a process of its own, against one server stand-in; each job's test checks the commands of its part
/// ("# N." and what follows) in both scripts did what they say.
/// </summary>
[Collection("Engine")]
public class SocialTests : IClassFixture<SocialTests.Run>
{
    public class Run
    {
        public readonly ExampleScript a;
        public readonly ExampleScript b;
        /// <summary>The server stand-in's lines.</summary>
        public readonly List<string> server = new List<string>();

        public Run()
        {
            GameServerStandIn s = GameServerStandIn.Start(Path.Combine(ConfigTests.RepoRoot(), "stubs", "server"), 0, 0, line =>
            {
                lock (server)
                    server.Add(line);
            });
            try
            {
                Task<ExampleScript> first = Task.Run(() => new ExampleScript("social-a.txt", "--server", s.BaseUrl));
                b = new ExampleScript("social-b.txt", "--server", s.BaseUrl);
                a = first.Result;
            }
            finally
            {
                s.Stop();
            }
        }
    }

    readonly Run run;

    public SocialTests(Run run)
    {
        this.run = run;
    }

    [Fact]
    public void ChatLinesReachTheWorldAndAPrivateLineItsTargetAlone()
    {
        run.a.Passed(0);
        run.b.Passed(0);
        run.a.Passed(1);
        run.b.Passed(1);
        // The empty line never went out: the screen refused it, the server refused no line.
        Assert.DoesNotContain(run.server, l => l.StartsWith("chat: refused"));
        // The private line shows on the sender's screen as its own only: the server sent it to its target alone.
        Assert.DoesNotContain("Systalktable = psst", run.a.output);
    }

    [Fact]
    public void APlayerAddedByNameIsAnOnlineFriendMovedToTheBlackListAndRemoved()
    {
        run.a.Passed(2);
        run.b.Passed(2);
    }

    [Fact]
    public void AMailIsReadItsAttachmentTakenOnceIntoTheBagAndItIsDeleted()
    {
        run.a.Passed(3);
    }

    [Fact]
    public void TheLevelRankingListsTheRolesOfTheServerAndThePlayersPlace()
    {
        run.a.Passed(8);
    }
}
