/// <summary>
/// One row of a resource file list (filename,md5text,fileSize): the file, its digest and size,
/// and whether it is only kept locally (useLocal 1, never fetched from the server). Two rows
/// are the same file version when their names and digests agree.
/// </summary>
public class GameFileVersionConfig
{
    /// <summary>Number of fields per row in the list's text.</summary>
    public static int Length = 3;

    public string filename;
    public string md5text;
    public int fileSize;
    public int useLocal;

    public override bool Equals(object obj)
    {
        GameFileVersionConfig other = obj as GameFileVersionConfig;
        return other != null && other.filename == filename && other.md5text == md5text;
    }

    public override int GetHashCode()
    {
        return (filename == null ? 0 : filename.GetHashCode()) ^ (md5text == null ? 0 : md5text.GetHashCode());
    }
}
