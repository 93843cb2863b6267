using System.IO;
using System.Text.RegularExpressions;
using AssetBundles;
using Host;
using Xunit;

/// <summary>
/// The start: the host (GameHost) starts the game and the game-server stand-in on loopback and runs the example
/// script's commands as a player types them: the update and preload, account login and registration, the server list,
/// creating, deleting and selecting roles and entering the world, and the bag. Each of its waits checks a shown label.
/// </summary>
[Collection("Engine")]
public class StartTests
{
    [Fact]
    public void TheExampleScriptRunsTheStartsJobsAgainstTheServerStandIn()
    {
        Started(new HostOptions(), host =>
        {
            foreach (string line in File.ReadLines(Path.Combine(host.RepoRoot, "host", "examples", "start.txt")))
            {
                // A command that fails says so as "command: ..." (a wait whose label never showed, a click on nothing).
                string result = host.Execute(line);
                Assert.False(Regex.IsMatch(result, "^(click|type|frames|wait|unknown command)\\b"), line + " -> " + result);
            }
            Assert.True(host.HasQuit);
        });
    }

    /// <summary>
    /// The host started at a pace of 200 frames a second runs the play, then is closed.
    /// </summary>
    static void Started(HostOptions options, System.Action<GameHost> play)
    {
        options.FramePace = 1f / 200f;
        GameHost host = GameHost.Start(options);
        try
        {
            play(host);
        }
        finally
        {
            // The bundle loads under way finish first: the bundle manager's queue is static and outlives the engine.
            for (int i = 0; i < 60; i++)
                host.RunFrame();
            NetworkManager.ClientHandle.Disconnect(false);
            host.Dispose();
            // The bundle manager's cache is the game's own (static) and outlives the engine's reset.
            AssetBundleManagerNew.ReleaseAllAssetbundles();
        }
    }

    [Fact]
    public void AStartWithAnEmptyLocalGameConfigStillReachesTheLoginScreen()
    {
        HostOptions options = new HostOptions();
        options.PersistentPath = Path.Combine(Path.GetTempPath(), "game-host-" + System.Guid.NewGuid().ToString("N"));
        // The game config left empty in the persistent folder (UpdateStep_GetIp reads it before the one shipped).
        Directory.CreateDirectory(options.PersistentPath + AssetBundleManagerNew.AssetBundleDir);
        File.WriteAllText(options.PersistentPath + AssetBundleManagerNew.AssetBundleDir + "GameConfig.json", "");
        try
        {
            Started(options, host =>
            {
                string result = host.Execute("wait 900 App v1");
                Assert.False(result.StartsWith("wait"), result);
            });
        }
        finally
        {
            // The announcement shows once a process (a static flag); the start's script expects it.
            LoginPanel.AnouncementShowed = false;
            Directory.Delete(options.PersistentPath, true);
        }
    }

    [Fact]
    public void ARetryOfTheNetworkTipThatFailsAtOnceShowsTheTipAgain()
    {
        try
        {
            Started(new HostOptions(), host =>
            {
                host.RunFrame();
                ConfirmDialogUpdate dialog = ConfirmDialogUpdate.Instance;
                // The network tip's retry fails at once and shows the tip again: it stays shown.
                dialog.ShowNetworkTip(() => dialog.ShowNetworkTip(() => { }));
                dialog.OnConfirm();
                Assert.True(dialog.transform.Find("go_root").gameObject.activeSelf);
            });
        }
        finally
        {
            // The announcement shows once a process (a static flag); the start's script expects it.
            LoginPanel.AnouncementShowed = false;
        }
    }

    [Fact]
    public void AnUpdatedFileWrittenOverALongerOneKeepsNoneOfItsTail()
    {
        string path = Path.GetTempFileName();
        try
        {
            FileApp.WriteFileToDisk(path, new byte[] { 1, 2, 3, 4 });
            FileApp.WriteFileToDisk(path, new byte[] { 5, 6 });
            Assert.Equal(new byte[] { 5, 6 }, File.ReadAllBytes(path));
        }
        finally
        {
            File.Delete(path);
        }
    }
}
