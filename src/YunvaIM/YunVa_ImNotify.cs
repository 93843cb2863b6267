/*
 * Message classes built from a native parser handle. Each constructor casts the handle to uint,
 * reads its fields by index through YunVaImInterface, logs them, and enqueues an InvokeEventClass
 * tagged with its protocol id. Constructing an object is therefore enough to deliver it to the
 * event queue.
 */
using System;

namespace YunvaIM
{
    #region 网络状况通知
    /**@brief 网络状况通知*/
    public class ImNetStateNotify : YunvaMsgBase
    {
        public YvNet netState;//网络状态

        public ImNetStateNotify(System.Object Parser)
        {
            // Parser must box a uint; any other boxed type makes this cast throw
            // InvalidCastException.
            uint Wraper = (uint)Parser;
            this.netState = (YvNet)YunVaImInterface.parser_get_integer(Wraper, 1, 0); //网络状态

            YunvaLogPrint.YvDebugLog("ImNetStateNotify", string.Format("netState:{0}", netState));
            YunVaImInterface.eventQueue.Enqueue(new InvokeEventClass(ProtocolEnum.IM_NET_STATE_NOTIFY, this));
        }
    }
    #endregion

    #region 录音文件开始播放后返回结果
    /**@brief 录音文件开始播放后返回结果*/
    public class ImRecordFinishPlayResp : YunvaMsgBase
    {
        public uint result;  //结果，0失败，非0成功
        public string describe; //描述
        public string ext;  //保留字段
        public ImRecordFinishPlayResp(System.Object Parser)
        {
            uint Wraper = (uint)Parser;
            this.result = YunVaImInterface.parser_get_uint32(Wraper, 1, 0); //结果，0失败，1成功
            // Field indexes 1, 2 and 3 select result, describe and ext from the parsed message;
            // each string comes back as a native pointer and is converted here.
            this.describe = YunVaImInterface.IntPtrToString(YunVaImInterface.parser_get_string(Wraper, 2, 0), false); //描述
            this.ext = YunVaImInterface.IntPtrToString(YunVaImInterface.parser_get_string(Wraper, 3, 0), false);//保留字段

            YunVaImInterface.eventQueue.Enqueue(new InvokeEventClass(ProtocolEnum.IM_RECORD_FINISHPLAY_RESP, this));
            YunvaLogPrint.YvDebugLog("ImRecordFinishPlayResp", string.Format("result:{0},describe:{1},ext:{2}", result, describe, ext));
        }
    }
    #endregion
}
