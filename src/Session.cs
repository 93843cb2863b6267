/*
 * Holds a network manager, a connection and message processor list fields.
 */
using System.Collections.Generic;
using NetSocket;
using NetSocket.Request;
using Cross;


public class Session
{           
    protected NetworkManager _netMgr;
    protected Connection _conn;

    protected List<MsgProcesser> _MsgVec;
}
