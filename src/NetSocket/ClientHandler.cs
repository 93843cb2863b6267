/*
 * Runs one client link to the server. Connect builds a Connection and routes its callbacks to
 * private handlers, which update the connection flags and then invoke whichever public delegate is
 * assigned. The token overload of Connect saves the login details and installs OnConnectEvt, which
 * sends the login request once the link is up and starts a heartbeat timer. If the link is not up
 * it retries through ReCnnect. Outgoing messages are dropped while disconnected and pass through
 * encrypt when it is set. Incoming data on the type, full-type and RPC channels goes through
 * MessageHandler.Handler before it is forwarded.
 */
using System;
using System.Collections.Generic;
using Cross;


using UnityEngine;
using Object = System.Object;

namespace NetSocket
{
    public class ClientHandler
    {
        /// <summary>
        /// Null until Connect and again after Disconnect. Connect treats a null value as a signal
        /// to reset the state flags, and Ping reports -1 while it is null.
        /// </summary>
        private Connection _csocket;
        /// <summary>
        /// Set true only by connect_Callback. Cleared by error_Callback and Disconnect, and reset
        /// when Connect finds no Connection. Every Send path checks it first.
        /// </summary>
        private bool _IsConnected = false;
        /// <summary>
        /// Set when an attempt starts and cleared only by error_Callback or by the reset in
        /// Connect. While it stays true, a new Connect call only logs.
        /// </summary>
        private bool _IsConnecting;
        private bool Is_RevEncrypt = true;
        private bool _firstbool = true;
        private OnClientDataWrite _onClientDataWrite;
        private OnClientRevcRpcData _onClientReceiveRpcData;
        private OnClientRevcTypeData _onClientReceiveTypeData;
        private OnClientRevcFullTypeData _onClientReceiveFullTypeData;
        private OnClientConnected _onClientConnected;
        private DisConnectionDelegate _onClientDisconnect; //断开连接事件
        
        /// <summary>
        /// When assigned, both byte-based Send overloads run their buffer through Encrypt with seed
        /// 0 before writing. SendText does not use it.
        /// </summary>
        public Crypt encrypt;
        public Crypt decrypt;

        private bool IsEncrypt = false;

        /// <summary>
        /// Connect and Disconnect set this to null.
        /// </summary>
        public byte[] EncriptKey;

        private Package p = new Package();
        private bool _threadstart_bool = false;

        /// <summary>
        /// Connect stores the login details here. OnConnectEvt reads them to build the login
        /// message, and ReCnnect reuses the address and port.
        /// </summary>
        public string _token = string.Empty;
        public uint _uid = 0;
        public int _clnt = 0;
        /// <summary>
        /// ReCnnect does nothing while this is false. Disconnect sets it from its argument, and a
        /// failed OnConnectEvt sets it back to true.
        /// </summary>
        public bool needReConnect = true;
        public string _ip;
        public int _port;
        /// <summary>
        /// When true and a CharacterBuilder instance exists, the next successful OnConnectEvt runs
        /// EnterDo once, or OnClickEnter(true) if EnterDo is null. Both fields are then cleared.
        /// </summary>
        public bool reChose = false;
        public Action EnterDo;

        public ClientHandler()
        {
            _IsConnecting = false;
            _IsConnected = false;
            _firstbool = false;
        }

        public void EnableEncrypt(bool flag)
        {
            IsEncrypt = flag;
        }

        /// <summary>
        /// The finalizer calls Disconnect with its default argument, so needReConnect ends up true.
        /// </summary>
        ~ClientHandler()
        {
            Disconnect();
        }

        public bool IsConnected
        {
            get => _IsConnected;
        }

        public OnClientConnected onClientConnected
        {
            get => _onClientConnected;
            set => _onClientConnected = value;
        }

        public OnClientDataWrite onClientDataWrite
        {
            get => _onClientDataWrite;
            set => _onClientDataWrite = value;
        }


        public OnClientRevcRpcData OnClientReceiveRpcData
        {
            get => _onClientReceiveRpcData;
            set => _onClientReceiveRpcData = value;
        }

        public OnClientRevcTypeData OnClientReceiveTypeData
        {
            get => _onClientReceiveTypeData;
            set => _onClientReceiveTypeData = value;
        }

        public OnClientRevcFullTypeData OnClientReceiveFullTypeData
        {
            get => _onClientReceiveFullTypeData;
            set => _onClientReceiveFullTypeData = value;
        }

        public DisConnectionDelegate onClientDisconnect
        {
            get => _onClientDisconnect;
            set => _onClientDisconnect = value;
        }

        /// <summary>
        /// Replaces any onClientConnected handler already assigned with OnConnectEvt, so the login
        /// request follows every successful connect made through this handler.
        /// </summary>
        public void Connect(string ip, int port, string token, uint uid, int clnt)
        {
            onClientConnected = OnConnectEvt;
            _token = token;
            _uid = uid;
            _clnt = clnt;
            _ip = ip;
            _port = port;
            Connect(ip, port);
        }

        /// <summary>
        /// Runs from CallClientConnected. In the normal path connect_Callback has already set
        /// IsConnected, so the login request is sent at once.
        /// </summary>
        void OnConnectEvt()
        {
            if (this.IsConnected)
            {
                var msg = new Request.c2s_ask_login();
                // Tokens longer than 64 characters are cut down, and the field keeps the shorter
                // value. An 80-character token is sent, and stored, as its first 64 characters.
                if (_token.Length > 64)
                {
                    _token = _token.Substring(0, 64);
                }

                msg.token = _token;
                msg.clnt = _clnt;
                msg.uid = _uid;
                msg.OS = MobileInfo.GetMoblieSystem;
                msg.MAC = MobileInfo.GetMoblieIDFA;
                msg.device = MobileInfo.GetMoblieSystem;
                // The recon flag is one-shot: it is copied into this login message and then
                // cleared on the Connection, so later logins do not carry it.
                if (this._csocket != null && this._csocket.recon == 1)
                {
                    msg.recon = 1;
                    this._csocket.recon = 0;
                }

                this.Send(msg);


                if (CharacterBuilder.instance != null && this.reChose)
                {
                    SystemManager.instance.isLogin = false;
                    this.reChose = false;
                    // The role screen's action that found the connection down (create, delete, enter) runs now.
                    Action enterDo = this.EnterDo ?? (() => CharacterBuilder.instance.OnClickEnter(true));
                    this.EnterDo = null;
                    enterDo();
                }
                // The 2000 ms heartbeat loop is added only if the timer does not already hold this
                // Connection's HeartBeat, which stops repeated logins from stacking loops.
                if (!APP.Instance.timer.hasTimer(this._csocket.HeartBeat))
                {
                    APP.Instance.timer.doLoop(2000, this._csocket.HeartBeat, true);
                }
            }
            else
            {
                // Without a link, reconnecting is re-enabled and ReCnnect is tried with its
                // default type 1.
                this.needReConnect = true;
                this.ReCnnect();
            }
        }


        /// <summary>
        /// A call made while connected or connecting only logs and returns. Otherwise the arguments
        /// are checked and a new Connection is created.
        /// </summary>
        public void Connect(string ip, int port, int type = 0)
        {
            
            // With no Connection, any leftover flags are cleared so a stale _IsConnecting cannot
            // block this attempt.
            if (_csocket == null)
            {
                _IsConnecting = false;
                _IsConnected = false;
                _firstbool = false;
            }

            if (_IsConnected)
            {
                var Message = "Already Connected";

                DebugTrace.Log(Message);
            }
            else if (_IsConnecting)
            {
                var Message = "A connection attempt is already running";
                DebugTrace.Log(Message);
            }
            else
            {
                EncriptKey = null;

                // An empty or null host, or a port outside 0 to 65535, throws ArgumentException
                // before any flag changes. EncriptKey has already been cleared by then.
                if (ip == null || ip.Length == 0)
                {
                    throw new ArgumentException("Invalid connection host/address");
                }

                if (port < 0 || port > 65535)
                {
                    throw new ArgumentException("Invalid connection port");
                }

                _IsConnecting = true;

                _csocket = new Connection();

                // The callbacks are wired before _csocket.Connect runs, so no event from the
                // attempt can reach an unwired Connection.
                _csocket.OnConnect = connect_Callback;
                _csocket.OnTypeDataReceive = revc_type_data;
                _csocket.OnFullTypeDataReceive = revc_Full_type_data;
                _csocket.OnRpcDataReceive = revc_rpc_data;
                _csocket.OnDataWrite = send_Callback;
                _csocket.OnError = error_Callback;
                _csocket.OnDisconnect = discountCallback;

                _csocket.Connect(ip, port, type);
            }
        }

        /// <summary>
        /// If a Connection still exists it reconnects directly with the stored address. Otherwise
        /// the full Connect path runs, which builds and wires a new Connection.
        /// </summary>
        public void ReCnnect(int type = 1)
        {
            if (needReConnect)
            {
                if (_csocket == null)
                    Connect(_ip, _port, type);
                else
                    _csocket.Connect(_ip, _port, type);
            }
        }

        /// <summary>
        /// Only forwards the event. _IsConnected is not cleared here.
        /// </summary>
        public void discountCallback()
        {
            CallClientDisconnect();
        }

        /// <summary>
        /// Clears all the flags so the next Connect is not rejected as already running. The
        /// disconnect delegate is not invoked.
        /// </summary>
        public void error_Callback(string err)
        {
            DebugTrace.Log(err);
            _IsConnecting = false;
            _IsConnected = false;
            _firstbool = false;
        }


        /// <summary>
        /// The request is serialized by writebyte, optionally encrypted, and written. Exceptions
        /// are logged and swallowed, so the caller cannot tell that a send failed.
        /// </summary>
        public void Send(Request.Iclient_requst irequest)
        {
            if (!this._IsConnected)
            {
                DebugTrace.Log("connect error " + irequest);
                return;
            }

            try
            {
                var pbuff = irequest.writebyte();
                if (encrypt != null)
                {
                    pbuff = encrypt.Encrypt(0, pbuff);
                }

                this._csocket.Write(pbuff);
            }
            catch (Exception e)
            {
                var outStr = e.Message + e.StackTrace;
                Debug.Log(outStr);
            }
        }

        public byte[] Encrypt(int seed, byte[] data)
        {
            byte[] target = data;
            return target;
        }

        public void Send(byte[] msg)
        {
            if (!this._IsConnected)
            {
                DebugTrace.Log("n connect error");
                return;
            }

            try
            {
                DebugTrace.Log("msg_send_o");
                if (encrypt != null)
                {
                    msg = encrypt.Encrypt(0, msg);
                }

                this._csocket.Write(msg);
            }
            catch (Exception e)
            {
                var outStr = e.Message + e.StackTrace;
                Debug.Log(outStr);
            }
        }

        /// <summary>
        /// Each character is cast to byte, which keeps its low 8 bits. For example 'A' (65) stays
        /// 65, and U+20AC becomes 0xAC. The bytes are written without encryption.
        /// </summary>
        public void SendText(string text)
        {
            if (!_IsConnected)
            {
                var error = "You are not connected. Request cannot be send: ";
                Debug.Log(error);
                return;
            }

            try
            {
                byte[] data = new byte[text.Length];
                for (int i = 0; i < text.Length; i++)
                {
                    data[i] = (byte) text[i];
                }

                this._csocket.Write(data);
            }
            catch (Exception e)
            {
                var outStr = e.Message + e.StackTrace;
                Debug.Log(outStr);
            }
        }

        /// <summary>
        /// Returns true when no Connection exists, that is before Connect or after Disconnect.
        /// </summary>
        public bool isSocekInit()
        {
            return _csocket == null;
        }
        /// <summary>
        /// Closes and drops the Connection and records whether ReCnnect may run later.
        /// _IsConnecting is left alone here; the next Connect resets it because _csocket is now
        /// null.
        /// </summary>
        public void Disconnect(bool needReConnect = true)
        {
            EncriptKey = null;
            _IsConnected = false;
            if (_csocket != null)
            {
                _csocket.Disconnect();
            }

            this.needReConnect = needReConnect;
            _csocket = null;
        }

        /// <summary>
        /// These Call helpers invoke their delegate only when one is assigned, so an unassigned
        /// event is silently skipped.
        /// </summary>
        void CallClientRevcTypeData(Dictionary<uint, Variant> data, Request.Iclient_requst icr)
        {
            if (OnClientReceiveTypeData != null)
            {
                OnClientReceiveTypeData(data, icr);
            }
        }

        void CallClientRevcFullTypeData(Dictionary<uint, Variant> data, Request.Iclient_requst icr)
        {
            if (OnClientReceiveFullTypeData != null)
            {
                OnClientReceiveFullTypeData(data, icr);
            }
        }


        void CallClientRevcRpcData(BitsArray data, uint cmd_id, Request.Iclient_requst icr)
        {
            if (OnClientReceiveRpcData != null)
            {
                OnClientReceiveRpcData(data, cmd_id, icr);
            }
        }

        /// <summary>
        /// The first byte is the command id and the rest is the payload. For example, data {7, a,
        /// b} gives cmd_id 7 and BitsArray bytes {a, b}. Errors are logged and rethrown to the
        /// Connection.
        /// </summary>
        void revc_rpc_data(byte[] data)
        {
            try
            {
                MsgStream ms_read = new MsgStream();
                byte byte_cmd_id = 0;
                uint cmd_id = 0;
                ms_read.Read(data, ref byte_cmd_id);
                cmd_id = Convert.ToUInt32(byte_cmd_id);

                BitsArray dict = new BitsArray();
                byte[] new_data = new byte[data.Length - 1];
                Buffer.BlockCopy(data, 1, new_data, 0, data.Length - 1);
                dict.set_byte_ary(new_data);
                Request.Iclient_requst icr = MessageHandler.Handler(dict, cmd_id, 50000);

                CallClientRevcRpcData(dict, cmd_id, icr);
            }
            catch (Exception e)
            {
                DebugTrace.Log("handleRPCDataError:" + e);
                throw;
            }
        }

        /// <summary>
        /// Only the first entry in enumeration order is decoded, because the loop breaks after it.
        /// The whole dictionary is still passed to the delegate. A null or empty dictionary is
        /// ignored.
        /// </summary>
        void revc_Full_type_data(Dictionary<uint, Variant> dict)
        {
            if (dict != null && dict.Count > 0)
            {
                try
                {
                    Dictionary<uint, Variant>.Enumerator i = dict.GetEnumerator();

                    while (i.MoveNext())
                    {
                        var kv = i.Current;
                        uint cmd_id = kv.Key;
                        Variant data = kv.Value;

                        Request.Iclient_requst icr = MessageHandler.Handler(data, cmd_id, 30000);

                        CallClientRevcFullTypeData(dict, icr);
                        break;
                    }
                }
                catch (Exception e)
                {
                    DebugTrace.Log("handleTypeDataError:" + e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Works the same way as the full-type handler but passes 10000 to MessageHandler.Handler.
        /// Only the first entry is decoded, and the whole dictionary is forwarded.
        /// </summary>
        void revc_type_data(Dictionary<uint, Variant> dict)
        {
            if (dict != null && dict.Count > 0)
            {
                try
                {
                    Dictionary<uint, Variant>.Enumerator i = dict.GetEnumerator();

                    while (i.MoveNext())
                    {
                        var kv = i.Current;
                        uint cmd_id = kv.Key;
                        Variant data = kv.Value;

                        Request.Iclient_requst icr = MessageHandler.Handler(data, cmd_id, 10000);

                        CallClientRevcTypeData(dict, icr);
                        break;
                    }
                }
                catch (Exception e)
                {
                    DebugTrace.Log("handleTypeDataError:" + e);
                    throw;
                }
            }
        }

        /// <summary>
        /// The flag is set before the delegate runs, so OnConnectEvt sees IsConnected as true and
        /// its Send is not dropped.
        /// </summary>
        void connect_Callback()
        {
            this._IsConnected = true;
            CallClientConnected();
        }

        void send_Callback(byte[] buf)
        {
            CallClientDataWrite(buf);
        }

        void CallClientDataWrite(byte[] buff)
        {
            if (onClientDataWrite != null)
            {
                onClientDataWrite(buff);
            }
        }

        public void CallClientConnected()
        {
            if (onClientConnected != null)
            {
                onClientConnected();
            }
        }

        void CallClientDisconnect()
        {
            if (onClientDisconnect != null)
            {
                onClientDisconnect();
            }
        }

        /// <summary>
        /// The server value is multiplied by 1000 and the local timer time is subtracted. For
        /// example, 2000 gives 2,000,000, and with getTime at 1,999,000 the result is 1000. The
        /// static field is shared by every Connection.
        /// </summary>
        public void SetServerTimeDiff(long servertime)
        {
            Connection.server_tm_diff_s = servertime * 1000 - APP.Instance.timer.getTime();
        }

        /// <summary>
        /// Returns the current Connection's serverPing, or -1 when there is no Connection.
        /// </summary>
        public int Ping
        {
            get
            {
                if (this._csocket != null)
                    return this._csocket.serverPing;

                return -1;
            }
        }
    }
}
