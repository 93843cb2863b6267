/*
 * Tests the client socket layer against a loopback TcpListener that plays the server, and the
 * game's login and message round trip on top of it. The constructor points every Connection
 * callback at one BlockingCollection, tagging each event by its kind, and Next takes them in
 * arrival order, so each test can assert both the order and the content of events. RpcFrame and
 * TypeFrame build the exact bytes the server side sends. A test must call Connect (or connect by
 * hand) before it uses _server. Dispose closes the client, the accepted socket and the listener.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Cross;
using Ionic.Zlib;
using NetSocket;
using NetSocket.Request;
using UnityEngine;
using Xunit;

/// <summary>
/// The socket layer against a loopback listener that plays the server: Connection's framing,
/// the type package and the heartbeat; and the game's round trip through NetworkManager and MsgManager.
/// </summary>
[Collection("Engine")]
public class NetworkTests : IDisposable
{
    /// <summary>
    /// Port 0 lets the OS choose a free port, so tests always read the real one back from
    /// LocalEndpoint.
    /// </summary>
    private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
    /// <summary>
    /// Holds "connect", "error" and "disconnect" as strings, rpc bodies as byte[], and type
    /// packages as pairs tagged "type" or "full".
    /// </summary>
    private readonly BlockingCollection<object> _events = new BlockingCollection<object>();
    private readonly Connection _conn = new Connection();
    /// <summary>
    /// Set only once a test accepts; it stays null if no connection is accepted, which is why
    /// Dispose closes it with ?.
    /// </summary>
    private Socket _server;

    public NetworkTests()
    {
        // The listener starts before any Connect, so the client's connect waits in the backlog
        // until AcceptSocket takes it.
        _listener.Start();
        _conn.OnConnect = () => _events.Add("connect");
        _conn.OnRpcDataReceive = data => _events.Add(data);
        _conn.OnTypeDataReceive = dict => _events.Add(new KeyValuePair<string, Dictionary<uint, Variant>>("type", dict));
        _conn.OnFullTypeDataReceive = dict => _events.Add(new KeyValuePair<string, Dictionary<uint, Variant>>("full", dict));
        _conn.OnError = err => _events.Add("error");
        _conn.OnDisconnect = () => _events.Add("disconnect");
    }

    public void Dispose()
    {
        _conn.Disconnect();
        _server?.Close();
        _listener.Stop();
    }

    /// <summary>
    /// Connects with no SynchronizationContext, so the events come on the socket thread.
    /// </summary>
    private void Connect()
    {
        // The caller's context is restored right after Connect, so only this connection loses it
        // and the test thread is otherwise unchanged.
        SynchronizationContext saved = SynchronizationContext.Current;
        SynchronizationContext.SetSynchronizationContext(null);
        _conn.Connect("127.0.0.1", ((IPEndPoint)_listener.LocalEndpoint).Port, 0);
        SynchronizationContext.SetSynchronizationContext(saved);
        // The client's connection is already in the listener's backlog, so this returns at once.
        _server = _listener.AcceptSocket();
        Assert.Equal("connect", Next());
    }

    private object Next()
    {
        object e;
        // Times out after 5 s with a failed assertion instead of blocking the test forever.
        Assert.True(_events.TryTake(out e, 5000), "no event from the connection");
        return e;
    }

    private static byte[] Concat(params byte[][] parts)
    {
        MemoryStream ms = new MemoryStream();
        foreach (byte[] p in parts)
            ms.Write(p, 0, p.Length);
        return ms.ToArray();
    }

    /// <summary>
    /// Example: cmd 7 with bits {0x12,0x34} gives a 3-byte body, a header length of 3+2=5 and a
    /// 5-byte frame. The header's length counts its own 2 bytes. With comp 1 the cmd byte is
    /// compressed together with the bits.
    /// </summary>
    private static byte[] RpcFrame(byte cmd, byte[] bits, uint comp = 0)
    {
        byte[] body = Concat(new byte[] { cmd }, bits);
        if (comp == 1)
            body = ZlibStream.CompressBuffer(body);
        // BitConverter writes the header in the machine's byte order.
        return Concat(BitConverter.GetBytes((ushort)Protocol_base.make_rpc_pkg_header((uint)body.Length + 2, comp)), body);
    }

    private static byte[] TypeFrame(uint cmd, Dictionary<string, object> dict, uint kind = 0x80)
    {
        byte[] body = Package.ins.pack_type_package(cmd, dict);
        // The length counts the 4-byte header. Only the 0x40 bit of kind is ORed in: the default
        // 0x80 leaves it clear, while 0xC0 sets it, and the test's third frame shows that such a
        // frame arrives as the "full" event.
        uint header = Protocol_base.make_type_pkg_header((uint)body.Length + 4, 0) | (kind & 0x40);
        return Concat(BitConverter.GetBytes(header), body);
    }

    private static Variant Body(object e, string kind, uint cmd)
    {
        // The cast fails if the event was not a type package, so calling Body on a wrong event
        // kind also fails the test.
        var pair = (KeyValuePair<string, Dictionary<uint, Variant>>)e;
        Assert.Equal(kind, pair.Key);
        Assert.True(pair.Value.ContainsKey(cmd));
        return pair.Value[cmd];
    }

    [Fact]
    public void FramesOfEachKindComeOutAsTheirEvents()
    {
        Connect();
        // Three frames in one Send force the reader to split a single read into frames and raise
        // them in order.
        _server.Send(Concat(
            RpcFrame(7, new byte[] { 0x12, 0x34 }),
            TypeFrame(2, new Dictionary<string, object> { { "res", 1 } }),
            TypeFrame(2, new Dictionary<string, object> { { "ver", "1.0.3" } }, 0xC0)));

        Assert.Equal(new byte[] { 7, 0x12, 0x34 }, (byte[])Next());
        Assert.Equal(1, (int)Body(Next(), "type", 2)["res"]);
        Assert.Equal("1.0.3", (string)Body(Next(), "full", 2)["ver"]);

        // What the client writes reaches the server as it is.
        byte[] frame = RpcFrame(65, new byte[] { 1 });
        _conn.Write(frame);
        byte[] got = new byte[frame.Length];
        int n = 0;
        // TCP may deliver the frame over several reads, so the loop keeps receiving until every
        // byte has arrived.
        while (n < got.Length)
            n += _server.Receive(got, n, got.Length - n, SocketFlags.None);
        Assert.Equal(frame, got);
    }

    [Fact]
    public void CompressedBodiesAndFramesSplitAcrossReadsAreJoined()
    {
        Connect();
        // A repeating pattern of 300 bytes, enough that the body really goes through zlib and is
        // inflated on receipt.
        byte[] bits = new byte[300];
        for (int i = 0; i < bits.Length; i++)
            bits[i] = (byte)(i % 7);
        _server.Send(RpcFrame(9, bits, 1));
        byte[] data = (byte[])Next();
        Assert.Equal(9, data[0]);
        Assert.Equal(bits, data[1..]);

        byte[] frame = TypeFrame(5, new Dictionary<string, object> { { "name", "hero" } });
        // Three bytes are fewer than the 4-byte type header. The 100 ms wait and the empty queue
        // show that a partial header raises nothing until the rest arrives.
        _server.Send(frame[..3]);
        Thread.Sleep(100);
        Assert.Empty(_events);
        _server.Send(frame[3..]);
        Assert.Equal("hero", (string)Body(Next(), "type", 5)["name"]);
    }

    /// <summary>
    /// The round trip through the game's objects as the first scene holds them: NetworkManager's
    /// ClientHandle connects as the login path calls it and sends c2s_ask_login (not as a reconnect,
    /// though NetworkManager's retry loop is live); an rpc message that the server writes reaches
    /// MsgManager's handler on the frame loop; a reconnect logs in again.
    /// </summary>
    [Fact]
    public void TheGameLogsInAndAnRpcMessageReachesItsHandler()
    {
        EngineHost.Reset();
        // Named and built as the first scene holds it; one frame is run before the login path
        // connects.
        GameObject managers = new GameObject("ManagerControl");
        managers.AddComponent<APP>();
        managers.AddComponent<NetworkManager>();
        managers.AddComponent<MsgManager>();
        EngineHost.RunFrame();
        try
        {
            // As in a running game, more than NetworkManager's first retry gap (1 s) has passed since
            // the start, so its FixedUpdate reconnects whenever the client is not connected.
            while (Time.realtimeSinceStartup <= 1.1f)
                Thread.Sleep(50);
            // The token, uid 77 and client 3 passed here are read back from the server's copy of
            // the login package below.
            NetworkManager.ClientHandle.Connect("127.0.0.1", ((IPEndPoint)_listener.LocalEndpoint).Port, "token-1", 77u, 3);
            _server = _listener.AcceptSocket();
            Variant ask = Login(_server);
            Assert.Equal("token-1", ask["token"]._str);
            Assert.Equal(77u, ask["uid"]._uint);
            Assert.Equal(3, ask["clnt"]._int);
            Assert.Equal(0, ask["recon"]._int);

            s2c_trade_req sent = new s2c_trade_req();
            sent.cid = 4242;
            sent.name = "trader";
            _server.Send(sent.writebyte());
            // The handler runs on the frame loop, so each 10 ms wait is followed by a frame. The
            // loop stops early once the cid shows, after at most 200 rounds.
            for (int i = 0; i < 200 && GameDataManager.tradeData.tradeCid != 4242; i++)
            {
                Thread.Sleep(10);
                EngineHost.RunFrame();
            }
            Assert.Equal(4242u, GameDataManager.tradeData.tradeCid);
            Assert.Equal("trader", GameDataManager.tradeData.tradeName);

            // A Disconnect that leaves needReConnect set (the kick, the server change): ReCnnect makes a
            // fresh connection (the old one is gone) and logs in again as a reconnect.
            NetworkManager.ClientHandle.Disconnect();
            // Closing the server side too means ReCnnect can only succeed through a new accept.
            _server.Close();
            NetworkManager.ClientHandle.ReCnnect(1);
            _server = _listener.AcceptSocket();
            ask = Login(_server);
            Assert.Equal("token-1", ask["token"]._str);
            Assert.Equal(1, ask["recon"]._int);
            Assert.True(NetworkManager.ClientHandle.IsConnected);
        }
        finally
        {
            // In finally, so a failed assertion still releases the connection and the engine state
            // for later tests in the collection.
            NetworkManager.ClientHandle.Disconnect(false);
            EngineHost.Reset();
        }
    }

    private static Variant Login(Socket server)
    {
        // Makes Receive throw after 5 s rather than wait forever for the login.
        server.ReceiveTimeout = 5000;
        byte[] buf = new byte[4096];
        int count = 0;
        byte[] login = null;
        while (login == null)
        {
            // Bytes accumulate from index 0, and SplitFrames reparses the whole buffer each time.
            // The loop ends as soon as one complete frame has set login.
            count += server.Receive(buf, count, buf.Length - count, SocketFlags.None);
            Connection.SplitFrames(buf, count, (first, body) => login = body);
        }
        // The unpacked package is keyed by command, and only the login command's entry is
        // returned.
        return Package.ins.unpack_type_package(login)[(uint)PKG_TP.login];
    }

    [Fact]
    public void ALengthShorterThanItsHeaderEndsTheConnection()
    {
        Connect();
        _server.Send(new byte[] { 0x40, 0x01 });
        // A bad length has to raise the error before the disconnect; Next checks that order.
        Assert.Equal("error", Next());
        Assert.Equal("disconnect", Next());
    }

    [Fact]
    public void TheHeartbeatKeepsServerTimeInStep()
    {
        Connect();
        // A server clock one hour ahead of the local clock. The ±2 s check below can pass only if
        // the client adopts the server's time rather than keeping its own.
        long serverSeconds = (long)(DateTime.Now - new DateTime(1970, 1, 1)).TotalSeconds + 3600;
        _conn.HeartBeat();

        byte[] sgn = new byte[5];
        int n = 0;
        while (n < sgn.Length)
            n += _server.Receive(sgn, n, sgn.Length - n, SocketFlags.None);
        // The heartbeat's first byte is the signal header. The echo at the next step reuses it,
        // followed by the server's seconds as a uint.
        Assert.Equal((byte)Protocol_base._make_sgn_pkg_header(Connection.SGN_HEARTBEAT), sgn[0]);

        _server.Send(Concat(new byte[] { sgn[0] }, BitConverter.GetBytes((uint)serverSeconds)));
        // Waits up to 100×20 ms for serverPing to turn non-negative, which marks the heartbeat
        // answer as handled.
        for (int i = 0; i < 100 && _conn.serverPing < 0; i++)
            Thread.Sleep(20);
        Assert.True(_conn.serverPing >= 0);
        Assert.InRange(Connection.cur_server_tm / 1000 - serverSeconds, -2, 2);
        // The millisecond clock must lie within one second after the second-based one.
        Assert.InRange(Connection.cur_server_ms_tm - Connection.cur_server_tm, 0, 1000);
    }

    [Fact]
    public void ATypePackageDecodesIntoAVariantTree()
    {
        // Covers every value kind. The null "skip" is dropped on decode, and StrKeys keeps the
        // insertion order of the remaining keys.
        var dict = new Dictionary<string, object>
        {
            { "neg", -5 },
            { "big", 4000000000u },
            { "name", "魔法" },
            { "ok", true },
            { "rate", 0.25f },
            { "skip", null },
            { "ids", new List<object> { 1u, 2u, 3u } },
            { "eqp", new List<object>() },
            { "cha", new Dictionary<string, object> { { "lvl", 30 }, { "tags", new string[] { "a", "b" } } } },
        };
        Dictionary<uint, Variant> decoded = Package.ins.unpack_type_package(Package.ins.pack_type_package(50, dict));

        Variant v = decoded[50];
        Assert.True(v.isDct);
        Assert.Equal(-5, v["neg"]._int);
        Assert.True(v["neg"].isSignedInteger);
        Assert.Equal(4000000000u, v["big"]._uint);
        Assert.False(v["big"].isSignedInteger);
        Assert.Equal("魔法", v["name"]._str);
        Assert.True(v["ok"]._bool);
        Assert.Equal(0.25f, v["rate"]._float);
        Assert.False(v.ContainsKey("skip"));
        Assert.Equal(new uint[] { 1, 2, 3 }, v["ids"]._arr.ConvertAll(x => x._uint));
        Assert.Empty(v["eqp"]._arr);
        Assert.Equal(30, v["cha"]["lvl"]._int);
        Assert.Equal("b", v["cha"]["tags"][1]._str);
        Assert.Equal(new List<string> { "neg", "big", "name", "ok", "rate", "ids", "eqp", "cha" }, v.StrKeys);

        // A long of 2^40 does not fit the package's 32-bit integers and must throw
        // OverflowException rather than be cut short.
        Assert.Throws<OverflowException>(() => Package.ins.pack_type_package(1, new Dictionary<string, object> { { "t", 1L << 40 } }));
    }

    /// <summary>
    /// The cross-server guild list (s2c_bsserver_msg_res tp 9): each entry keeps the server name sent with it.
    /// </summary>
    [Fact]
    public void EachGuildOfTheCrossServerListKeepsItsOwnServerName()
    {
        BitsArray ba = new BitsArray();
        ba.write_uint(9, 4);
        ba.write_uint(2, 6);
        foreach (string svr in new[] { "North", "South" })
        {
            ba.write_uint(1, 24);
            ba.write_uint(2, 24);
            ba.write_str("Clan of " + svr);
            ba.write_uint(3, 32);
            ba.write_bool(true);
            ba.write_str(svr);
        }
        BitsArray bits = new BitsArray();
        bits.set_byte_ary(ba.byte_ary.AsSpan(0, (int)ba.get_byte_size()).ToArray());
        s2c_bsserver_msg_res got = (s2c_bsserver_msg_res)new s2c_bsserver_msg_res().readbyte(bits);
        Assert.Equal(new[] { "North", "South" }, got.clanlist.ConvertAll(c => c.svrname));
    }

    /// <summary>
    /// Queues what is posted until the test runs it, as a frame loop does.
    /// </summary>
    private class FrameContext : SynchronizationContext
    {
        /// <summary>
        /// A concurrent queue, because the socket thread posts to it while the test thread drains
        /// it.
        /// </summary>
        public readonly ConcurrentQueue<Action> Posted = new ConcurrentQueue<Action>();

        public override void Post(SendOrPostCallback d, object state)
        {
            // The callback is stored rather than run, so nothing happens until Run is called.
            Posted.Enqueue(() => d(state));
        }

        public void Run()
        {
            Action a;
            // Drains until the queue is empty, including any actions posted while draining.
            while (Posted.TryDequeue(out a))
                a();
        }
    }

    [Fact]
    public void EventsRunOnTheContextThatConnected()
    {
        FrameContext frame = new FrameContext();
        SynchronizationContext saved = SynchronizationContext.Current;
        // FrameContext is current only during Connect. Events that arrive later still go through
        // it, as the empty queue before Run shows.
        SynchronizationContext.SetSynchronizationContext(frame);
        _conn.Connect("127.0.0.1", ((IPEndPoint)_listener.LocalEndpoint).Port, 0);
        SynchronizationContext.SetSynchronizationContext(saved);
        // Connect itself raises the connect, before it returns.
        Assert.Equal("connect", Next());
        _server = _listener.AcceptSocket();
        _server.Send(RpcFrame(3, new byte[0]));

        // Waits up to 2 s for the rpc event to be posted to the context before checking that
        // nothing has reached the queue yet.
        for (int i = 0; i < 100 && frame.Posted.IsEmpty; i++)
            Thread.Sleep(20);
        Assert.Empty(_events);
        frame.Run();
        Assert.Equal(new byte[] { 3 }, (byte[])Next());
    }
}
