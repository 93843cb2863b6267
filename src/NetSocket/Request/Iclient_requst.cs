using Cross;

namespace NetSocket.Request
{
    /// <summary>
    /// A message: writebyte gives its whole frame, header included; readbyte fills it from a
    /// type package's Variant, from an rpc package's bits (after the command byte) or from any
    /// other object, and returns it.
    /// </summary>
    public interface Iclient_requst
    {
        byte[] writebyte();
        Iclient_requst readbyte(object buff);
        Iclient_requst readbyte(Variant buff);
        Iclient_requst readbyte(BitsArray buff);
    }
}
