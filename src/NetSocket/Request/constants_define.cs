/*
 * Holds shared integer constants; INT_MIN equals the -9999999 default used by many signed message
 * fields.
 */
namespace NetSocket.Request
{
    /// <summary>
    /// 常量定义
    /// </summary>
    public class constants_define
    {
        public const uint UINT_MIN = 0;
        public const int INT_MIN = -9999999;
    }

}
