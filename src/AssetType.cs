namespace AssetBundles
{
    /// <summary>
    /// The kind of a bundle: each kind has its own manifest (scene bundles are listed in the
    /// normal one).
    /// </summary>
    public enum AssetType
    {
        Normal,
        UI,
        Scene
    }
}
