using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using NetSocket;
using NetSocket.Request;
using ServerStandIn;
using Xunit;

/// <summary>
/// Two players on one server: the game (the host, running the example two-a.txt in a process of its own) and a second
/// client, a raw socket speaking the game's own message classes, on one stand-in, see each other's role on the map;
/// and two hosts (two-a.txt, two-b.txt) see each other walk and stop.
/// </summary>
[Collection("Engine")]
public class TwoPlayersTests
{
    [Fact]
    public void TwoClientsOnOneServerSeeEachOthersRoleOnTheMap()
    {
        GameServerStandIn server = GameServerStandIn.Start(Path.Combine(ConfigTests.RepoRoot(), "stubs", "server"));
        // The second client's connection stays open until the end, so that its role stays in the world.
        Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        try
        {
            // The second player enters the map once the first is there; the first's script waits for its name.
            Task<List<string>> second = Task.Run(() =>
            {
                for (int i = 0; i < 1200 && server.Online("Anna") == null; i++)
                    Thread.Sleep(50);
                List<string> seen = RolesSeen(server, "Bert", socket);
                // Then it stops where it stands and says so on the world channel (two-b's part 1), which the first's
                // script waits for before its tap.
                Role bert = server.Online("Bert").Role;
                socket.Send(new c2s_stop { x = bert.x, y = bert.y }.writebyte());
                socket.Send(new c2s_chat_msg { tp = 1, msg = "Here I stop" }.writebyte());
                return seen;
            });
            ExampleScript first = new ExampleScript("two-a.txt", "--server", server.BaseUrl);
            first.Passed(0);
            Assert.True(second.Wait(10000));
            Assert.Equal(new List<string> { "Anna" }, second.Result);
            // The other's head, tapped, stays while she is in sight: her name, level and hp 30 frames on.
            string head = first.LabelsAfter("frames 30");
            Assert.Contains("otherPlayerHead/otherPlayerName = Bert", head);
            Assert.Contains("otherPlayerHead/otherLvl = ", head);
            Assert.Contains("otherPlayerHead/otherPlayerHp = ", head);
            // The other's head, let go, takes its name, level and hp with it.
            Assert.DoesNotContain("Pad_MainGUI/other", first.LabelsAfter("joystick 1 0 5"));
        }
        finally
        {
            socket.Dispose();
            server.Stop();
        }
    }

    /// <summary>
    /// Two hosts on one stand-in (two-a.txt and two-b.txt, as README runs them): the other walks with the joystick and
    /// stops (part 1); her stop, read in hundredths of a unit as her move, leaves her in sight, so that her head, tapped
    /// after the stop came, stays 30 frames on.
    /// </summary>
    [Fact]
    public void AnotherPlayerWhoWalksAndStopsStaysInSight()
    {
        GameServerStandIn server = GameServerStandIn.Start(Path.Combine(ConfigTests.RepoRoot(), "stubs", "server"));
        try
        {
            Task<ExampleScript> first = Task.Run(() => new ExampleScript("two-a.txt", "--server", server.BaseUrl));
            new ExampleScript("two-b.txt", "--server", server.BaseUrl).Passed(1);
            first.Result.Passed(1);
            Assert.Contains("otherPlayerHead/otherPlayerName = Bert", first.Result.LabelsAfter("frames 30"));
        }
        finally
        {
            server.Stop();
        }
    }

    /// <summary>
    /// A new account's new role enters the world over the game's socket protocol; the names of the roles that it is
    /// shown on its map (the enter message, then the show info that it asks for).
    /// </summary>
    static List<string> RolesSeen(GameServerStandIn server, string name, Socket socket)
    {
        Enter(server, name, socket);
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

    /// <summary>
    /// A new account's new warrior enters the world over the socket.
    /// </summary>
    internal static Socket Enter(GameServerStandIn server, string name, Socket socket)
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
        return socket;
    }
}
