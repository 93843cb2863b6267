using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Host;
using ServerStandIn;
using Xunit;

/// <summary>
/// The role's own screens, through the host (GameHost) and the game-server stand-in: the example script
/// host/examples/Character.txt, its start and then one of its "## " parts a job, as a player types them.
/// </summary>
[Collection("Engine")]
public class CharacterTests
{
    /// <summary>
    /// Runs the script's start and its part that begins with "## N.", then the checks, with the game still running.
    /// </summary>
    static void RunPart(int job, System.Action<GameHost> check)
    {
        HostOptions options = new HostOptions();
        options.FramePace = 1f / 200f;
        GameHost host = GameHost.Start(options);
        try
        {
            List<string> lines = File.ReadLines(Path.Combine(host.RepoRoot, "host", "examples", "Character.txt")).ToList();
            int first = lines.FindIndex(l => l.StartsWith("## "));
            int part = lines.FindIndex(l => l.StartsWith("## " + job + "."));
            int end = lines.FindIndex(part + 1, l => l.StartsWith("## ") || l == "quit");
            Run(host, lines.Take(first).Concat(lines.Skip(part).Take(end - part)).ToArray());
            check(host);
        }
        finally
        {
            StartTests.Stop(host);
        }
    }

    static void Run(GameHost host, params string[] lines)
    {
        foreach (string line in lines)
        {
            string result = host.Execute(line);
            Assert.False(Regex.IsMatch(result, "^(click|type|frames|wait|unknown command)\\b"), line + " -> " + result);
        }
    }

    [Fact]
    public void AVipRoleIsRenamedForARenameCardOnceItsNameIsNotTaken()
    {
        RunPart(5, host =>
        {
            // Behind the VIP check, which the example shows: the role is made a VIP by the test's own call (no payment
            // is made here), and the server puts a Rename Card in its bag.
            PlayerManager.characterInfo.isVip = true;
            World world = host.Server.world;
            lock (world)
                world.AddItem(world.RoleOf(world.Login("alice", "secret1"), 1, PlayerManager.characterInfo.cid), 868, 1);
            GameDataManager.itemData.get_items(0);
            Run(host, "frames 30", "click UI Root/Camera/Pad_System/btn_changename", "frames 5",
                "type UI Root/Camera/Pad_changeName/LbNewName = Alpha", "click UI Root/Camera/Pad_changeName/btn_yes",
                "wait 60 This name is already taken.");
            Assert.Equal(1, PlayerManager.bagPacks.GetItemCount(868));
            Run(host, "type UI Root/Camera/Pad_changeName/LbNewName = Gamma", "click UI Root/Camera/Pad_changeName/btn_yes",
                "wait 60 /name = Gamma");
            Assert.Equal("Gamma", PlayerManager.characterInfo.name);
            Assert.Equal(0, PlayerManager.bagPacks.GetItemCount(868));
        });
    }
}
