using System.Diagnostics;
using System.IO;
using ServerStandIn;
using Xunit;
[Collection("Engine")]
public class ScratchDefaultPace
{
    [Fact]
    public void Dump()
    {
        string root = ConfigTests.RepoRoot();
        GameServerStandIn server = GameServerStandIn.Start(Path.Combine(root, "stubs", "server"));
        World world = server.world;
        lock (world)
        {
            world.Register("vera", "secret1");
            Account account = world.Login("vera", "secret1");
            Role wolf, vera, tess, bert;
            world.CreateRole(account, 1, "Wolf", 2, 0, 0, out wolf);
            world.AddItem(wolf, 1003, 3);
            world.AddItem(wolf, 2002, 57);
            world.OpenWarehouse(wolf);
            world.CreateRole(account, 1, "Vera", 1, 1, 0, out vera);
            vera.level = 2;
            world.SetVip(vera, 1, 30);
            world.AddItem(vera, 868, 2);
            world.AddItem(vera, 1008, 7);
            world.AddItem(vera, 1010, 2);
            world.CreateRole(account, 1, "Tess", 1, 0, 1, out tess);
            tess.level = 50;
            world.AddItem(tess, 900, 6);
            world.AddItem(tess, 1003, 1);
            world.GiveExperience(tess, 5, 0);
            world.GiveTitle(tess, 101);
            world.Register("bert", "secret1");
            world.CreateRole(world.Login("bert", "secret1"), 1, "Bert", 2, 0, 0, out bert);
            bert.level = 5;
        }
        ProcessStartInfo start = new ProcessStartInfo("dotnet");
        start.ArgumentList.Add(typeof(Host.GameHost).Assembly.Location);
        start.ArgumentList.Add("--server");
        start.ArgumentList.Add(server.BaseUrl);
        start.RedirectStandardInput = true;
        start.RedirectStandardOutput = true;
        start.RedirectStandardError = true;
        using (Process host = Process.Start(start))
        {
            host.ErrorDataReceived += (s, e) => { };
            host.BeginErrorReadLine();
            host.StandardInput.Write(File.ReadAllText(Path.Combine(root, "host", "examples", "CharacterSetUp.txt")));
            host.StandardInput.Close();
            File.WriteAllText("/tmp/setup-default.out", host.StandardOutput.ReadToEnd());
            host.WaitForExit();
        }
        server.Stop();
    }
}
