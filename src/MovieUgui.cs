using System;
using Mogo.Util;
using UnityEngine;

/// <summary>
/// The movie screen on the managers' object: a cover shown while the role scene loads, and a
/// cutscene movie played by name. cgEnd stays true while no movie plays.
/// </summary>
public class MovieUgui : MonoBehaviour
{
    /// <summary>
    /// The movie player with its cover: SetCgShow shows or hides the cover, IsCgShown tells
    /// whether it is up.
    /// </summary>
    public class CgMediaPlayer : MediaPlayerCtrl
    {
        private bool _isCgShown;

        public bool IsCgShown
        {
            get { return _isCgShown; }
        }

        public void SetCgShow(bool show)
        {
            gameObject.SetActive(show);
            _isCgShown = show;
        }
    }

    public CgMediaPlayer scrMedia;

    public bool cgEnd = true;

    /// <summary>
    /// Plays the movie at path on the cover; cgEnd is false until it ends, then onEnd runs.
    /// </summary>
    public void PlayCgWithName(string path, Action onEnd)
    {
        LoggerHelper.Info("play cg " + path);
        cgEnd = false;
        scrMedia.SetCgShow(true);
        scrMedia.OnEnd = () =>
        {
            cgEnd = true;
            scrMedia.UnLoad();
            scrMedia.SetCgShow(false);
            if (onEnd != null)
            {
                onEnd();
            }
        };
        scrMedia.Play();
    }
}
