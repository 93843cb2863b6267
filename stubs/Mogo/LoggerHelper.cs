// Stand-in for the Mogo utility library's logger (Mogo.Util.LoggerHelper): writes each message to
// the engine's log at its level, with the call stack when the caller asks for it.
using System;
using System.Diagnostics;

namespace Mogo.Util
{
    public class LoggerHelper
    {
        public static void Debug(object message, bool isShowStack = false)
        {
            UnityEngine.Debug.Log(Format("DEBUG", message, isShowStack));
        }

        public static void Info(object message, bool isShowStack = false)
        {
            UnityEngine.Debug.Log(Format("INFO", message, isShowStack));
        }

        public static void Warning(object message, bool isShowStack = false)
        {
            UnityEngine.Debug.LogWarning(Format("WARNING", message, isShowStack));
        }

        public static void Error(object message, bool isShowStack = false)
        {
            UnityEngine.Debug.LogError(Format("ERROR", message, isShowStack));
        }

        public static void Except(Exception ex)
        {
            UnityEngine.Debug.LogException(ex);
        }

        static string Format(string level, object message, bool isShowStack)
        {
            string text = "[" + level + "] " + message;
            if (isShowStack)
            {
                // Skips this method and the level method that called it.
                text += "\n" + new StackTrace(2, true);
            }
            return text;
        }
    }
}
