namespace CinemaDirector
{
    /// <summary>
    /// What a cutscene's dynamically added object is, which decides how it is loaded.
    /// </summary>
    public enum LoadType
    {
        audio,
        character,
        monster,
        particle
    }
}
