namespace YunvaIM
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Versioning;
    using System.Security;

    /// <summary>
    /// 命令通道
    /// </summary>
    public enum CmdChannel
    {
        /// <summary>
        /// 登录
        /// </summary>
        IM_LOGIN = 1,
        /// <summary>
        /// 好友
        /// </summary>
        IM_FRIEND = 2,
        /// <summary>
        /// 群组
        /// </summary>
        IM_GROUPS = 3,
        /// <summary>
        /// 聊天
        /// </summary>
        IM_CHAT = 4,
        /// <summary>
        /// 云记录
        /// </summary>
        IM_CLOUND = 5,
        /// <summary>
        /// 频道
        /// </summary>
        IM_CHANNEL = 6,
        /// <summary>
        /// 固定群
        /// </summary>
        IM_TROOPS = 7,
        /// <summary>
        /// lbs
        /// </summary>
        IM_LBS = 8,
        /// <summary>
        /// 小工具
        /// </summary>
        IM_TOOLS = 9
    }
}
