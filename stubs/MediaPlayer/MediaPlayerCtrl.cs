// Stand-in for the MediaPlayerCtrl video-player plug-in. There is no video here: Play ends the
// video at once, and OnEnd is called before Play returns.
using System;
using UnityEngine;

public class MediaPlayerCtrl : MonoBehaviour
{
    /// <summary>Called when the video has played to its end.</summary>
    public Action OnEnd;

    public void Play()
    {
        if (OnEnd != null)
            OnEnd();
    }

    /// <summary>Frees the loaded video; none is ever loaded.</summary>
    public void UnLoad()
    {
    }
}
