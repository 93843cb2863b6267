// Stand-in for the native interface of the YunVa voice-chat SDK (YunVaImInterface and the types
// that its replies use). There is no SDK and no voice service here: no reply ever arrives, so a
// reply's parser holds no fields, and reading one gives 0 or an empty string.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace YunvaIM
{
    public class YunVaImInterface
    {
        /// <summary>Replies and notices of the SDK, in the order they came, for the game to handle.</summary>
        public static Queue<InvokeEventClass> eventQueue = new Queue<InvokeEventClass>();

        public static int parser_get_integer(uint parser, int cmdId, int index)
        {
            return 0;
        }

        public static uint parser_get_uint32(uint parser, int cmdId, int index)
        {
            return 0;
        }

        public static IntPtr parser_get_string(uint parser, int cmdId, int index)
        {
            return IntPtr.Zero;
        }

        /// <summary>Reads a UTF-8 string of the SDK; "" for none.</summary>
        public static string IntPtrToString(IntPtr ptr, bool isFree)
        {
            return ptr == IntPtr.Zero ? "" : Marshal.PtrToStringUTF8(ptr);
        }
    }

    /// <summary>A queued reply or notice of the SDK.</summary>
    public class InvokeEventClass
    {
        public ProtocolEnum eventType;
        public object dataObject;

        public InvokeEventClass(ProtocolEnum eventType, object dataObject)
        {
            this.eventType = eventType;
            this.dataObject = dataObject;
        }
    }

    /// <summary>The SDK's replies and notices, by their command ids.</summary>
    public enum ProtocolEnum : uint
    {
        IM_THIRD_LOGIN_RESP = 69635,
        IM_RECONNECTION_NOTIFY = 69651,
        IM_GET_THIRDBINDINFO_RESP = 69653,
        IM_NET_STATE_NOTIFY = 69654,
        IM_CHANNEL_LOGIN_RESP = 90120,
        IM_RECORD_STOP_RESP = 102402,
        IM_RECORD_FINISHPLAY_RESP = 102404,
        IM_SPEECH_STOP_RESP = 102409,
        IM_UPLOAD_FILE_RESP = 102417,
        IM_DOWNLOAD_FILE_RESP = 102419,
        IM_RECORD_VOLUME_NOTIFY = 102421,
        IM_PLAY_PERCENT_NOTIFY = 102422,
    }

    /// <summary>Network state of the voice service.</summary>
    public enum YvNet
    {
        NoNet = 0,
    }

    public class YunvaLogPrint
    {
        public static void YvDebugLog(string tag, string message)
        {
            UnityEngine.Debug.Log(tag + ": " + message);
        }
    }
}
