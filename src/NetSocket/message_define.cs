
/*
 * Ushort base ids spaced 10000 apart; concrete ids such as 20001 and 40001 sit just above a base.
 */
namespace NetSocket
{
    public class message_define
    {
        public const ushort S2C_TYPE_BASE_ID = 10000;
        public const ushort C2S_TYPE_BASE_ID = 20000;
        public const ushort S2C_FULL_TYPE_BASE_ID = 30000;
        public const ushort C2S_FULL_TYPE_BASE_ID = 40000;
        public const ushort S2C_RPC_BASE_ID = 50000;
        public const ushort C2S_RPC_BASE_ID = 60000;
    }
}
