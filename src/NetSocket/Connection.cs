using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Cross;
using Ionic.Zlib;
using NetSocket.Request;

namespace NetSocket
{
    /// <summary>
    /// The TCP connection to the game server. What it writes comes framed from the messages; what
    /// it reads it splits into frames by the first byte of each (see Protocol_base):
    ///   kind 0x80, type package: a 4-byte header, the length of the whole frame in its low 29 bits
    ///     above the kind byte's top bits, then a Package body, decoded to Dictionary&lt;uint,Variant&gt;;
    ///   kind 0xC0, full type package: the same, for OnFullTypeDataReceive;
    ///   kind 0x40, rpc package: a 2-byte header with a 13-bit length of the whole frame, then the
    ///     command byte and the bits, handed on as they are;
    ///   kind 0x00, signal: one byte with the command in its low 6 bits, then a UInt32.
    /// Bit 5 of a type or rpc header marks a zlib-compressed body.
    /// Connect connects before it returns and raises OnConnect there, as NetworkManager's retry loop
    /// expects (it tries again while the client is not connected). Then the socket reads on its own
    /// thread; its events are posted to the SynchronizationContext that was current when Connect was
    /// called (the frame loop's), or, without one, raised on the socket thread.
    /// </summary>
    public class Connection
    {
        /// <summary>
        /// The heartbeat signal: the client sends it with 0, the server answers it with its time
        /// in seconds.
        /// </summary>
        public const uint SGN_HEARTBEAT = 1;

        /// <summary>
        /// Server clock less local clock, in milliseconds.
        /// </summary>
        public static long server_tm_diff_s = 0;

        /// <summary>
        /// The server's time in milliseconds since 1970, on the same local clock as
        /// TimerManager.getTime.
        /// </summary>
        public static long cur_server_ms_tm
        {
            get => local_ms() + server_tm_diff_s;
        }

        public static long cur_server_tm
        {
            get => cur_server_ms_tm;
        }

        public OnClientConnected OnConnect;
        public Action<Dictionary<uint, Variant>> OnTypeDataReceive;
        public Action<Dictionary<uint, Variant>> OnFullTypeDataReceive;
        public Action<byte[]> OnRpcDataReceive;
        public OnClientDataWrite OnDataWrite;
        public Action<string> OnError;
        public DisConnectionDelegate OnDisconnect;

        /// <summary>
        /// The type of the last Connect: 1 for a reconnect, which the next login reports.
        /// </summary>
        public int recon = 0;

        /// <summary>
        /// Milliseconds from the last heartbeat to its answer; -1 until one comes.
        /// </summary>
        public int serverPing = -1;

        private Socket _socket;
        private SynchronizationContext _context;
        private readonly object _sendLock = new object();
        private long _heartbeatSent;

        private static long local_ms()
        {
            return (long)(DateTime.Now - new DateTime(1970, 1, 1)).TotalMilliseconds;
        }

        public void Connect(string ip, int port, int type)
        {
            Disconnect();
            recon = type;
            _context = SynchronizationContext.Current;
            Socket s = new Socket(SocketType.Stream, ProtocolType.Tcp);
            s.NoDelay = true;
            _socket = s;
            try
            {
                s.Connect(ip, port);
            }
            catch (Exception e)
            {
                _socket = null;
                s.Close();
                Raise(() => OnError?.Invoke("connect " + ip + ":" + port + " failed: " + e.Message));
                return;
            }
            OnConnect?.Invoke();
            Task.Run(() => Run(s));
        }

        public void Disconnect()
        {
            Socket s = _socket;
            _socket = null;
            if (s == null)
                return;
            try
            {
                s.Shutdown(SocketShutdown.Both);
            }
            catch (SocketException)
            {
            }
            s.Close();
        }

        public void Write(byte[] buff)
        {
            Socket s = _socket;
            if (s == null || !s.Connected)
            {
                Raise(() => OnError?.Invoke("write on a closed connection"));
                return;
            }
            lock (_sendLock)
            {
                s.Send(buff);
            }
            Raise(() => OnDataWrite?.Invoke(buff));
        }

        public void HeartBeat()
        {
            Socket s = _socket;
            if (s == null || !s.Connected)
                return;
            MsgStream ms = new MsgStream();
            ms.WriteByte((int)Protocol_base._make_sgn_pkg_header(SGN_HEARTBEAT));
            ms.WriteBytes((uint)0);
            _heartbeatSent = local_ms();
            Write(ms.OutByte());
        }

        private void Raise(Action evt)
        {
            if (_context != null)
                _context.Post(_ => evt(), null);
            else
                evt();
        }

        private async Task Run(Socket s)
        {
            byte[] buf = new byte[64 * 1024];
            int count = 0;
            string err = "connection closed by the server";
            try
            {
                while (true)
                {
                    if (count == buf.Length)
                        Array.Resize(ref buf, buf.Length * 2);
                    int n = await s.ReceiveAsync(new ArraySegment<byte>(buf, count, buf.Length - count), SocketFlags.None);
                    if (n == 0 || _socket != s)
                        break;
                    count += n;
                    int used = Split(buf, count);
                    Buffer.BlockCopy(buf, used, buf, 0, count - used);
                    count -= used;
                }
            }
            catch (Exception e)
            {
                err = e.Message;
            }
            if (_socket != s)
                return;
            Disconnect();
            Raise(() =>
            {
                OnError?.Invoke(err);
                OnDisconnect?.Invoke();
            });
        }

        /// <summary>
        /// Handles each whole frame at the start of buf and returns the number of bytes they took.
        /// </summary>
        private int Split(byte[] buf, int count)
        {
            return SplitFrames(buf, count, (first, body) =>
            {
                uint kind = first & 0xC0u;
                if (kind == 0x00)
                    OnSignal(first & 0x3Fu, BitConverter.ToUInt32(body, 0));
                else if (kind == 0x40)
                    Raise(() => OnRpcDataReceive?.Invoke(body));
                else
                {
                    Dictionary<uint, Variant> dict = Package.ins.unpack_type_package(body);
                    if (kind == 0x80)
                        Raise(() => OnTypeDataReceive?.Invoke(dict));
                    else
                        Raise(() => OnFullTypeDataReceive?.Invoke(dict));
                }
            });
        }

        /// <summary>
        /// Hands on each whole frame at the start of buf, by its first byte and its body (unzipped where bit 5
        /// says so), and returns the number of bytes they took. The first byte holds the kind (0x80 type, 0xC0
        /// full type, 0x40 rpc, 0x00 signal); a type header is 4 bytes with a 29-bit length of the whole frame,
        /// an rpc header 2 bytes with a 13-bit length, and a signal is 1 byte of command and a UInt32.
        /// </summary>
        public static int SplitFrames(byte[] buf, int count, Action<byte, byte[]> frame)
        {
            int pos = 0;
            while (pos < count)
            {
                uint kind = buf[pos] & 0xC0u;
                bool comp = (buf[pos] & 0x20) != 0;
                int head, len;
                if (kind == 0x00)
                {
                    head = 1;
                    len = 5;
                }
                else if (kind == 0x40)
                {
                    head = 2;
                    if (count - pos < head)
                        break;
                    len = ((buf[pos] & 0x1F) << 8) | buf[pos + 1];
                }
                else
                {
                    head = 4;
                    if (count - pos < head)
                        break;
                    len = ((buf[pos] & 0x1F) << 24) | buf[pos + 1] | (buf[pos + 2] << 8) | (buf[pos + 3] << 16);
                }
                if (len < head)
                    throw new InvalidOperationException("bad frame length " + len);
                if (count - pos < len)
                    break;

                byte[] body = new byte[len - head];
                Buffer.BlockCopy(buf, pos + head, body, 0, body.Length);
                if (kind != 0x00 && comp)
                    body = ZlibStream.UncompressBuffer(body);
                frame(buf[pos], body);
                pos += len;
            }
            return pos;
        }

        private void OnSignal(uint cmd, uint arg)
        {
            if (cmd == SGN_HEARTBEAT)
            {
                long now = local_ms();
                server_tm_diff_s = (long)arg * 1000 - now;
                serverPing = (int)(now - _heartbeatSent);
            }
        }
    }
}
