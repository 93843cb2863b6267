using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using AssetBundles;
using Host;
using NetSocket;
using NetSocket.Request;
using ServerStandIn;
using Xunit;

/// <summary>
/// Two players on one server: the game (GameHost, running the example two-a.txt) and a second client on the stand-in
/// that the host starts, a raw socket speaking the game's own message classes, see each other's role on the map.
/// </summary>
[Collection("Engine")]
public class TwoPlayersTests
{
    [Fact]
    public void TwoClientsOnOneServerSeeEachOthersRoleOnTheMap()
    {
        HostOptions options = new HostOptions();
        options.FramePace = 1f / 200f;
        GameHost host = GameHost.Start(options);
        // The second client's connection stays open until the end, so that its role stays in the world.
        Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        Task<List<string>> second = null;
        try
        {
            foreach (string line in File.ReadLines(Path.Combine(host.RepoRoot, "host", "examples", "two-a.txt")))
            {
                // The second player enters the map once the first is there; the script waits for its name.
                if (second == null && line.Contains("mRootObj/Bert/name"))
                    second = Task.Run(() => RolesSeen(host.Server, "Bert", socket));
                string result = host.Execute(line);
                Assert.False(Regex.IsMatch(result, "^(click|type|frames|wait|unknown command)\\b"), line + " -> " + result);
            }
            Assert.True(second.Wait(10000));
            Assert.Equal(new List<string> { "Anna" }, second.Result);
        }
        finally
        {
            socket.Dispose();
            for (int i = 0; i < 60; i++)
                host.RunFrame();
            NetworkManager.ClientHandle.Disconnect(false);
            host.Dispose();
            AssetBundleManagerNew.ReleaseAllAssetbundles();
        }
    }

    /// <summary>
    /// A new account's new role enters the world over the game's socket protocol; the names of the roles that it is
    /// shown on its map (the enter message, then the show info that it asks for).
    /// </summary>
    static List<string> RolesSeen(GameServerStandIn server, string name, Socket socket)
    {
        Account account;
        Role role;
        lock (server.world)
        {
            server.world.Register(name, "secret1");
            account = server.world.Login(name, "secret1");
            server.world.Enter(account.uid, account.ticket, 1);
            server.world.CreateRole(account, 1, name, 1, 0, 0, out role);
        }
        socket.ReceiveTimeout = 10000;
        socket.Connect(IPAddress.Loopback, server.TcpPort);
        socket.Send(new c2s_ask_login { uid = account.uid, token = account.token }.writebyte());
        socket.Send(new c2s_select_char { cid = role.cid }.writebyte());
        byte[] buf = new byte[1 << 16];
        int count = 0;
        List<string> seen = null;
        while (seen == null)
        {
            count += socket.Receive(buf, count, buf.Length - count, SocketFlags.None);
            int used = Connection.SplitFrames(buf, count, (first, body) =>
            {
                if ((first & 0xC0) != 0x40)
                    return;
                BitsArray bits = new BitsArray();
                bits.set_byte_ary(body.Skip(1).ToArray());
                if (body[0] == 53)
                {
                    s2c_player_enter_zone enter = (s2c_player_enter_zone)new s2c_player_enter_zone().readbyte(bits);
                    socket.Send(new c2s_get_player_show_info { cidary = enter.pary.Select(p => p.cid).ToList() }.writebyte());
                }
                else if (body[0] == 51)
                    seen = ((s2c_player_show_info)new s2c_player_show_info().readbyte(bits)).pary.Select(p => p.name).ToList();
            });
            System.Buffer.BlockCopy(buf, used, buf, 0, count - used);
            count -= used;
        }
        return seen;
    }
}
