namespace NetSocket {
    /// <summary>
    /// IDs are C2S_FULL_TYPE_BASE_ID plus an offset, so 40001 is offset 1.
    /// </summary>
    public class send_full_type_id_define {
        //完整的同步类消息
        // C2S
        /// <summary>
        /// 完整的同步类消息
        /// </summary>
        public const ushort C2S_FULL_TEST = 40001;
    }
}
