/*
 * Plays the full-screen movie at path at most once per id, recording each played id in
 * PlayerPrefs, and forces a garbage collection on destroy only if a movie played.
 */
using UnityEngine;

public class CgController : MonoBehaviour
{
    public string path;
    bool cgPlayed;

    void OnDestroy()
    {
        if (cgPlayed)
        {
            UtilityTools.GarbageCollect();
        }
    }

    void PlayCg(int sid)
    {
        var key = sid.ToString();
        // Only the key's presence counts; its stored value is never checked.
        if (PlayerPrefs.HasKey(key))
        {
            return;
        }
        Handheld.PlayFullScreenMovie(path, Color.black, FullScreenMovieControlMode.CancelOnInput);
        cgPlayed = true;
        PlayerPrefs.SetString(key, "1");
    }
}
