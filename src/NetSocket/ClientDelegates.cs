/*
 * Delegate types for network events: Connection raises OnClientConnected once its socket connects,
 * OnClientDataWrite with each buffer after sending it, and DisConnectionDelegate after its read
 * loop ends and it closes the socket.
 */
using System.Collections.Generic;
using Cross;
using NetSocket.Request;

namespace NetSocket
{
    public delegate void OnClientDataWrite(byte[] buff);

    public delegate void OnClientRevcRpcData(BitsArray data, uint cmd_id, Iclient_requst icr);

    public delegate void OnClientRevcTypeData(Dictionary<uint, Variant> data, Iclient_requst icr);

    public delegate void OnClientRevcFullTypeData(Dictionary<uint, Variant> data, Iclient_requst icr);

    public delegate void OnClientConnected();

    public delegate void DisConnectionDelegate();

    /// <summary>
    /// Called with the bytes of a downloaded config file.
    /// </summary>
    public delegate void OnConfigLoadComplate(byte[] data);
}
