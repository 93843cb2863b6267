/*
 * Bridges the socket client to Unity's loop. Awake points the shared static ClientHandler's
 * callbacks at this instance. Those callbacks turn each incoming message into a Msg whose type is
 * offset by message kind and queue it. FixedUpdate then drains the queue into MsgProcesser, and
 * while disconnected it also retries the connection at timed gaps. GetToken takes another route:
 * it fetches a fresh token over HTTP and reconnects with it.
 */
using LitJson;
using NetSocket;
using NetSocket.Request;
using SimpleJSON;
using System.Collections;
using System.Collections.Generic;
using Cross;
using UnityEngine;
using Variant = Cross.Variant;

public class NetworkManager : MonoBehaviour
{
    public static NetSocket.ClientHandler ClientHandle = new ClientHandler();
    public static NetworkManager instance
    {
        get { return _instance; }
    }

    private static NetworkManager _instance;
    private TQueue<Msg> _queue;
    private MsgProcesser ms;
    public bool _needReConnect;
    float cacheTime = 0;
    float gapTime = 1;
    int reTimes = 0;
    public int queueCount = 0;
    private bool isReConnect = false;

    public NetworkManager()
    {
        _queue = new TQueue<Msg>();
        ms = new MsgProcesser();
    }

    void Awake()
    {
        // _instance is only set here, so instance is null until Awake has run.
        _instance = this.GetComponent<NetworkManager>();

        ClientHandle.onClientDataWrite = OnDataWrite;
        ClientHandle.OnClientReceiveTypeData = OnReceiveTypeMessage;
        ClientHandle.OnClientReceiveFullTypeData = OnReceiveFullTypeMessage;
        ClientHandle.OnClientReceiveRpcData = OnReceiveRpcMessage;
        ClientHandle.onClientConnected = OnConnect;
        ClientHandle.onClientDisconnect = OnDisconnect;
    }
	// Use this for initialization
	void Start () {

        
	}

    // Update is called once per frame
    void FixedUpdate()
    {
        // With cacheTime 0 and gapTime 1, the first retry fires once a second of real time has
        // passed. After that, gapTime 11 spaces retries at least 11 seconds apart. reTimes rises
        // on every passing check, so only attempts 1 to 9 call ReConnect, and only ReConnect
        // resets it.
        if (!ClientHandle.IsConnected && Time.realtimeSinceStartup-cacheTime > gapTime && !ClientHandle.isSocekInit()) {
            
            reTimes++;
            if (reTimes < 10)
            {
                cacheTime = Time.realtimeSinceStartup;
                Debug.Log("ReConnect");
                ReConnect();
                gapTime = 11;
                
            }
        }
        if (ClientHandle.IsConnected)
        {
            if (UIToolTipManager.Instance != null) UIToolTipManager.Instance.ToolReconnect.Hide();
        }
        if (_queue.Count == 0)
            return;
        queueCount = _queue.Count;
        // Every queued message is handled in this one step; queueCount keeps the size before
        // draining.
        while(_queue.Count!=0)
        {
            Msg msg = _queue.Dequeue();
            uint msgType = msg.msgType;
            Iclient_requst icr = msg.icr;
            ms.ProceedMsg(msgType, icr);
        }
    }

    private void OnDataWrite(byte[] buff)
    {
    }

    void OnReceiveTypeMessage(Dictionary<uint, Variant> dict, Iclient_requst icr)
    {
        if (dict != null && dict.Count > 0)
            foreach (KeyValuePair<uint, Variant> k in dict)
            {
                Msg msg ;
                // Each kind gets its own offset: type key 5 becomes 10005, full-type key 5 becomes
                // 30005 and RPC command 5 becomes 50005. The break means only the first dictionary
                // entry is queued.
                msg.msgType = k.Key + 10000;
                msg.structMsgArray = null;
                msg.icr = icr;
                _queue.Enqueue(msg);
                break;
            }

    }
    void OnReceiveFullTypeMessage(Dictionary<uint, Variant> dict, Iclient_requst icr)
    {
        if (dict != null && dict.Count > 0)
            foreach (KeyValuePair<uint, Variant> k in dict)
            {
                Msg msg;
                msg.msgType = k.Key + 30000;
                msg.structMsgArray = null;
                msg.icr = icr;
                _queue.Enqueue(msg);
                break;
            }
    }

    void OnReceiveRpcMessage(BitsArray data, uint cmd_id, Iclient_requst icr)
    {
        // The BitsArray payload is not put on the queue; only the command id and the request are.
        Msg msg;
        msg.msgType = cmd_id + 50000;
        msg.structMsgArray = null;
        msg.icr = icr;
        _queue.Enqueue(msg);
    }

    void OnConnect()
    {
    }

    void OnDisconnect()
    {
        Debug.Log("断线:" + isReConnect );
        // isReConnect is cleared only in GetToken.
        if (!isReConnect) isReConnect = true;
    }

    public void ReConnect()
    {
        if (!ClientHandle.IsConnected)
        {
            if (UIToolTipManager.Instance != null) UIToolTipManager.Instance.ToolReconnect.Show();

            ClientHandle.needReConnect = true;
            ClientHandle.ReCnnect(1);
            // A connection that is up right after the call restores the full retry budget.
            if (ClientHandle.IsConnected)
                reTimes = 0;

            // This runs on every attempt, whether or not the connection came back.
            GameDataManager.systemData.InitSystemSet(true);
        }
    }

    public void RemaxConnect()
    {
        StartCoroutine(GetToken());
    }

   /// <summary>
   /// Switches to login, waits a second and clears isReConnect. It then polls the request for the
   /// current sid's url until it finishes. On success it stores the token and reconnects. On error
   /// it waits again and calls OnDisconnect, which sets isReConnect back to true.
   /// </summary>
   public IEnumerator GetToken()
    {
        SystemManager.instance.SwitchLogin();
        yield return new WaitForSeconds(1.0f);
        isReConnect = false;
        WWW request = new WWW(SystemManager.GetServerData(SystemManager.sid)["url"]);
        while (!request.isDone)
            yield return null;

        if((request.error).IsNullOrEmpty())
        {
            JSONNode node = JSONNode.Parse(request.text);
                if (node != null)
                {
                    ClientHandle._token = node["token"].Value;
                    ClientHandle.needReConnect = true;
                    ClientHandle.ReCnnect(0);
                }
        }
        else
        {
            yield return new WaitForSeconds(1.0f);
            OnDisconnect();
        }
    }
}
