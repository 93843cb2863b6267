namespace NetSocket
{
    /// <summary>
    /// IDs are C2S_TYPE_BASE_ID plus an offset; for example, 20050 is offset 50. AssemblyCLS lists
    /// these constant names, so renaming one changes the name list.
    /// </summary>
    public class send_type_id_define
    {
        /// <summary>
        /// 请求RPC描述
        /// </summary>
        public const ushort C2S_ASK_RPC_DESC= 20001;
        /// <summary>
        /// 请求登陆
        /// </summary>
        public const ushort C2S_ASK_LOGIN= 20002;
        /// <summary>
        /// 选择角色
        /// </summary>
        public const ushort C2S_SELECT_CHAR= 20003;
        /// <summary>
        /// 删除角色
        /// </summary>
        public const ushort C2S_DELETE_CHAR= 20004;
        /// <summary>
        /// 创建角色
        /// </summary>
        public const ushort C2S_CREAT_CHAR= 20005;
        /// <summary>
        /// 请求世界人数据
        /// </summary>
        public const ushort C2S_ASK_WORLDCOUNT = 20006;
        /// <summary>
        /// 线路选择
        /// </summary>
        public const ushort C2S_CHANGE_LINE = 20007;
        /// <summary>
        /// GM命令
        /// </summary>
        public const ushort C2S_GM_COMMAND= 20050;
        /// <summary>
        /// 获取阵营信息
        /// </summary>
        public const ushort C2S_GET_CAMP_INFO = 20008;
    }
    
}
