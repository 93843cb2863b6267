using NetSocket.Request;

/// <summary>
/// A received message on its way from the socket to the frame loop: its id (type keys + 10000,
/// full type keys + 30000, rpc commands + 50000), its raw data and the decoded message.
/// </summary>
public struct Msg
{
    public uint msgType;
    public object structMsgArray;
    public Iclient_requst icr;
}
