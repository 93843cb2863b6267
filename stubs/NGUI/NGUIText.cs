// Stand-in for NGUI's NGUIText: the text markup of labels ([RRGGBB] colours, [-], [b], [url=...])
// and the alignment of their lines.
using System.Collections.Generic;
using System.Text;

public static class NGUIText
{
    public enum Alignment { Automatic, Left, Center, Right, Justified }

    static readonly HashSet<string> mTags = new HashSet<string> { "-", "b", "/b", "i", "/i", "u", "/u", "s", "/s", "sub", "/sub", "sup", "/sup", "c", "/c", "/url" };

    /// <summary>The text without its markup.</summary>
    public static string StripSymbols(string text)
    {
        if (text == null) return null;
        StringBuilder sb = new StringBuilder(text.Length);
        for (int i = 0; i < text.Length; )
        {
            int n = text[i] == '[' ? SymbolLength(text, i) : 0;
            if (n > 0)
            {
                i += n;
                continue;
            }
            sb.Append(text[i++]);
        }
        return sb.ToString();
    }

    /// <summary>The targets of the text's [url=...] links, in order.</summary>
    public static List<string> Urls(string text)
    {
        List<string> urls = new List<string>();
        for (int i = text.IndexOf("[url=", System.StringComparison.Ordinal); i >= 0; i = text.IndexOf("[url=", i + 1, System.StringComparison.Ordinal))
        {
            int n = SymbolLength(text, i);
            if (n > 0) urls.Add(text.Substring(i + 5, n - 6));
        }
        return urls;
    }

    /// <summary>The length of the markup symbol that starts at index, 0 when none does.</summary>
    static int SymbolLength(string text, int index)
    {
        int end = text.IndexOf(']', index);
        if (end < 0) return 0;
        string tag = text.Substring(index + 1, end - index - 1);
        bool symbol = mTags.Contains(tag) || tag.StartsWith("url=", System.StringComparison.Ordinal) || ((tag.Length == 6 || tag.Length == 8) && IsHex(tag));
        return symbol ? end - index + 1 : 0;
    }

    static bool IsHex(string s)
    {
        foreach (char ch in s)
            if (!System.Uri.IsHexDigit(ch)) return false;
        return true;
    }
}
