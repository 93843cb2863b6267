// Stand-in for the Unity engine's Debug: not the engine, only what the game calls. Messages go to the console.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        static readonly object s_Lock = new object();

        /// <summary>
        /// Always true in this stub, whereas Unity gives false in a player that is not a
        /// development build.
        /// </summary>
        public static bool isDebugBuild { get { return true; } }
        public static bool developerConsoleVisible { get; set; }

        /// <summary>
        /// The context object is ignored here, whereas Unity uses it to highlight that object when
        /// the console message is selected in the editor.
        /// </summary>
        static void Write(string level, object message, Object context)
        {
            string text = message == null ? "Null" : message.ToString();
            lock (s_Lock)
            {
                if (level == null) Console.Out.WriteLine(text);
                else Console.Error.WriteLine(level + ": " + text);
            }
        }

        public static void Log(object message) { Write(null, message, null); }
        public static void Log(object message, Object context) { Write(null, message, context); }
        public static void LogFormat(string format, params object[] args) { Write(null, string.Format(format, args), null); }
        public static void LogFormat(Object context, string format, params object[] args) { Write(null, string.Format(format, args), context); }
        public static void LogWarning(object message) { Write("Warning", message, null); }
        public static void LogWarning(object message, Object context) { Write("Warning", message, context); }
        public static void LogWarningFormat(string format, params object[] args) { Write("Warning", string.Format(format, args), null); }
        public static void LogWarningFormat(Object context, string format, params object[] args) { Write("Warning", string.Format(format, args), context); }
        public static void LogError(object message) { Write("Error", message, null); }
        public static void LogError(object message, Object context) { Write("Error", message, context); }
        public static void LogErrorFormat(string format, params object[] args) { Write("Error", string.Format(format, args), null); }
        public static void LogErrorFormat(Object context, string format, params object[] args) { Write("Error", string.Format(format, args), context); }
        public static void LogException(Exception exception) { Write("Exception", exception, null); }
        public static void LogException(Exception exception, Object context) { Write("Exception", exception, context); }

        public static void Assert(bool condition) { if (!condition) Write("Assertion failed", "", null); }
        public static void Assert(bool condition, object message) { if (!condition) Write("Assertion failed", message, null); }
        public static void Assert(bool condition, string message) { if (!condition) Write("Assertion failed", message, null); }

        // Nothing is drawn.
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
        /// <summary>
        /// Does nothing in this stub, whereas Unity pauses the editor.
        /// </summary>
        public static void Break() { }
        public static void ClearDeveloperConsole() { }
    }
}
