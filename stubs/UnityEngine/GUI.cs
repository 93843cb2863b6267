// Stand-in for the Unity engine's immediate-mode GUI (GUI, GUILayout, GUIContent, TextEditor): not the engine,
// only what the game calls. Nothing is drawn and nothing is clicked: a control gives back the value it was given.
// The clipboard is kept in memory.
namespace UnityEngine
{
    public class GUIContent
    {
        public GUIContent() { text = ""; }
        public GUIContent(string text) { this.text = text; }
        public GUIContent(string text, string tooltip) { this.text = text; this.tooltip = tooltip; }

        public string text { get; set; }
        public string tooltip { get; set; }
        public Texture image { get; set; }

        public static GUIContent none { get { return new GUIContent(""); } }
    }

    // A style by name (a string converts to one).
    public class GUIStyle
    {
        public GUIStyle() { name = ""; }

        public string name { get; set; }

        public static implicit operator GUIStyle(string str) { GUIStyle s = new GUIStyle(); s.name = str; return s; }
    }

    public sealed class GUILayoutOption
    {
        internal readonly string m_Kind;
        internal readonly float m_Value;

        internal GUILayoutOption(string kind, float value)
        {
            m_Kind = kind;
            m_Value = value;
        }
    }

    public static class GUIUtility
    {
        public static string systemCopyBuffer { get; set; } = "";
    }

    public static class GUI
    {
        public static bool enabled { get; set; } = true;
        public static Color color { get; set; } = Color.white;
        public static int depth { get; set; }

        public static void Label(Rect position, string text) { }
        public static bool Button(Rect position, string text) { return false; }
    }

    public static class GUILayout
    {
        public static GUILayoutOption Width(float width) { return new GUILayoutOption("Width", width); }
        public static GUILayoutOption Height(float height) { return new GUILayoutOption("Height", height); }

        public static void Label(string text, params GUILayoutOption[] options) { }
        public static bool Button(string text, params GUILayoutOption[] options) { return false; }
        public static string TextField(string text, params GUILayoutOption[] options) { return text; }
        public static float HorizontalSlider(float value, float leftValue, float rightValue, params GUILayoutOption[] options) { return value; }
        public static void Space(float pixels) { }
        public static void BeginHorizontal(params GUILayoutOption[] options) { }
        public static void BeginHorizontal(GUIStyle style, params GUILayoutOption[] options) { }
        public static void EndHorizontal() { }
        public static void BeginVertical(params GUILayoutOption[] options) { }
        public static void BeginVertical(GUIStyle style, params GUILayoutOption[] options) { }
        public static void EndVertical() { }
        public static void BeginArea(Rect screenRect) { }
        public static void EndArea() { }
    }

    public class TextEditor
    {
        public GUIContent content { get; set; } = new GUIContent();
        public string text { get { return content.text; } set { content.text = value; } }

        public void OnFocus() { }
        /// <summary>
        /// Does nothing in this stub, whereas Unity selects the whole text, so a later Copy takes
        /// only the selection.
        /// </summary>
        public void SelectAll() { }
        public void Copy() { GUIUtility.systemCopyBuffer = content.text ?? ""; }
        public bool Paste()
        {
            // Appends the clipboard to the end of the text, whereas Unity inserts it at the cursor
            // and replaces any selection.
            content.text = (content.text ?? "") + GUIUtility.systemCopyBuffer;
            return true;
        }
    }
}
