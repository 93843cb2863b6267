/// <summary>
/// Where a file's download stands.
/// </summary>
public enum DownloadState
{
    Waiting,
    Downloading,
    Success,
    Fail
}
