/*
 * Maps a command id from the native IM layer to the message class that parses its result. Because
 * each constructor queues its own event, calling GetMsg is what dispatches the message. The caller
 * decides what to do with the returned object.
 */
using YunvaIM;

/** @brief 协议处理 */
public class YunvaMsgBase
{
    /**
    * @brief 将客户端请求转换为服务端返回结果
    * @param CmdId  请求的命令字
    * @param Parser 返回的结果集
    */
    public static YunvaMsgBase GetMsg(uint CmdId,System.Object Parser)
    {
        // Every case passes the same parser handle on unchanged; only the chosen class decides
        // which fields are read.
        switch (CmdId)
        {
            case 102417:
                return new ImUploadFileResp(Parser);
            case 102419:
                return new ImDownLoadFileResp(Parser);
            case 102402:
                return new ImRecordStopResp(Parser);
            case 102404:
                return new ImRecordFinishPlayResp(Parser);
            case 102421:
                return new ImRecordVolumeNotify(Parser);
            case 102422:
                return new ImPlayPercentNotify(Parser);
            case 69654:
                return new ImNetStateNotify(Parser);
            case 69651:
                return new ImReconnectionNotify(Parser);
            case 69653:
                return new ImGetThirdBindInfoResp(Parser);
            case 69635:
                return new ImThirdLoginResp(Parser);
            case 102409:
                return new ImSpeechStopResp(Parser);
            case 90120:
                return new ImChannelLoginResp(Parser);
            // Unlisted ids build nothing and queue no event, so callers must handle a null result.
            default:
                return null;
        }
    }
}
