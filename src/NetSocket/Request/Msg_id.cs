namespace NetSocket.Request
{
    /// <summary>
    /// Ids of the messages that name theirs here: C2S_RPC_BASE_ID (60000) plus the command byte
    /// that each writes.
    /// </summary>
    public class Msg_id
    {
        public const ushort ID_c2s_equip_change = 60007;
        public const ushort ID_c2s_change_map = 60011;
        public const ushort ID_c2s_ply_msg = 60255;
    }
}
