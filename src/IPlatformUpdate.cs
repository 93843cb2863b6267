/// <summary>
/// Installs a new client from the given address, in the platform's own way.
/// </summary>
public interface IPlatformUpdate
{
    void DoPlatformUpdate(string downLoadURL);
}
