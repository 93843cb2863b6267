// Stand-in for the replies of the YunVa voice-chat SDK that the game receives but never reads:
// building one only queues it as its event, as the other replies do.
namespace YunvaIM
{
    public abstract class YunvaReply : YunvaMsgBase
    {
        protected YunvaReply(ProtocolEnum eventType)
        {
            YunVaImInterface.eventQueue.Enqueue(new InvokeEventClass(eventType, this));
        }
    }

    public class ImUploadFileResp : YunvaReply
    {
        public ImUploadFileResp(object Parser) : base(ProtocolEnum.IM_UPLOAD_FILE_RESP) { }
    }

    public class ImDownLoadFileResp : YunvaReply
    {
        public ImDownLoadFileResp(object Parser) : base(ProtocolEnum.IM_DOWNLOAD_FILE_RESP) { }
    }

    public class ImRecordStopResp : YunvaReply
    {
        public ImRecordStopResp(object Parser) : base(ProtocolEnum.IM_RECORD_STOP_RESP) { }
    }

    public class ImRecordVolumeNotify : YunvaReply
    {
        public ImRecordVolumeNotify(object Parser) : base(ProtocolEnum.IM_RECORD_VOLUME_NOTIFY) { }
    }

    public class ImPlayPercentNotify : YunvaReply
    {
        public ImPlayPercentNotify(object Parser) : base(ProtocolEnum.IM_PLAY_PERCENT_NOTIFY) { }
    }

    public class ImReconnectionNotify : YunvaReply
    {
        public ImReconnectionNotify(object Parser) : base(ProtocolEnum.IM_RECONNECTION_NOTIFY) { }
    }

    public class ImGetThirdBindInfoResp : YunvaReply
    {
        public ImGetThirdBindInfoResp(object Parser) : base(ProtocolEnum.IM_GET_THIRDBINDINFO_RESP) { }
    }

    public class ImThirdLoginResp : YunvaReply
    {
        public ImThirdLoginResp(object Parser) : base(ProtocolEnum.IM_THIRD_LOGIN_RESP) { }
    }

    public class ImSpeechStopResp : YunvaReply
    {
        public ImSpeechStopResp(object Parser) : base(ProtocolEnum.IM_SPEECH_STOP_RESP) { }
    }

    public class ImChannelLoginResp : YunvaReply
    {
        public ImChannelLoginResp(object Parser) : base(ProtocolEnum.IM_CHANNEL_LOGIN_RESP) { }
    }
}
