// Stand-in for NGUI's Localization: the text of a key in the language loaded. No language table
// is loaded in this build, so a key stands for itself.
public static class Localization
{
    public static string Get(string key)
    {
        return key;
    }
}
