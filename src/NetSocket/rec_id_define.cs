namespace NetSocket
{
    /// <summary>
    /// Ids of the type packages the server sends: S2C_TYPE_BASE_ID (10000) plus the command.
    /// AssemblyCLS lists these constant names.
    /// </summary>
    public class rec_type_id_defien
    {
        /// <summary>
        /// 登陆返回
        /// </summary>
        public const ushort S2C_RET_LOGIN = 10002;
        /// <summary>
        /// 删除角色返回
        /// </summary>
        public const ushort S2C_RET_DEL_CHA_RES = 10004;
        /// <summary>
        /// 创建角色返回
        /// </summary>
        public const ushort S2C_RET_CREATE_CHA_RES = 10005;
        /// <summary>
        /// 世界人数返回
        /// </summary>
        public const ushort S2C_RET_WORLD_COUNT = 10006;
        /// <summary>
        /// 阵营信息返回
        /// </summary>
        public const ushort S2C_RET_CAMP_INFO = 10008;
        /// <summary>
        /// GM命令返回
        /// </summary>
        public const ushort S2C_RET_GM_CMD_RES = 10050;
    }

    /// <summary>
    /// Ids of the full type packages the server sends: S2C_FULL_TYPE_BASE_ID (30000) plus the
    /// command.
    /// </summary>
    public class rec_full_type_id_defien
    {
        /// <summary>
        /// RPC描述返回
        /// </summary>
        public const ushort S2C_RET_RPC_DESC = 30001;
        /// <summary>
        /// 服务器资源版本返回
        /// </summary>
        public const ushort S2C_RET_VER = 30002;
    }

    /// <summary>
    /// Rpc packages the server sends (S2C_RPC_BASE_ID, 50000, plus the command byte). Each
    /// message class carries its own id, in t_msg_type and its MessagePortal.
    /// </summary>
    public class rec_rpc_id_defien
    {
    }

    /// <summary>
    /// Rpc packages the client sends (C2S_RPC_BASE_ID, 60000, plus the command byte). Each
    /// message class carries its own id, in t_msg_type and its MessagePortal.
    /// </summary>
    public class send_rpc_id_define
    {
    }
}
