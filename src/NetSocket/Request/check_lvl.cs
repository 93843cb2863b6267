namespace NetSocket.Request
{
    /// <summary>
    /// A level to check in to: its instance (llid), its template (ltpid), its kind (lmtp) and
    /// whether it is the first entry.
    /// </summary>
    public class check_lvl : Protocol_base
    {
        public int llid;
        public uint ltpid;
        public uint lmtp;
        public bool is_first;
    }
}
