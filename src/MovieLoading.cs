/*
 * Plays a cut-scene through MediaPlayerCtrl on an object that survives scene loads, with cgEnd
 * false only while a clip started by PlayCgInternal is running. Tapping the movie texture toggles
 * the skip button. SkipCg stops playback and resets the UI, and Unload destroys the object.
 */
using UnityEngine;
using LitJson;
using Mogo.Util;

public class MovieLoading : MonoBehaviour 
{
    public GameObject movieTxture;
    public UIButton skipbtn;
    public MediaPlayerCtrl scrMedia;
    public static MovieLoading Instance;
    public bool cgEnd = true;

    public string path;

	// Use this for initialization
	void Awake ()
	{
        // A newer instance destroys the older MovieLoading component (not its GameObject) and
        // takes over Instance.
        if(Instance != null)
        {
            Destroy(Instance);
        }
        Instance = this;

        DontDestroyOnLoad(this);

        if (skipbtn != null)
        {
            skipbtn.gameObject.SetActive(false);
        }

        if (movieTxture != null)
        {
            UIEventListener.Get(movieTxture).onClick = go =>
            {
                ShowHideSkip();
            };
        } 
    }

    void ShowHideSkip()
    {
        
        LoggerHelper.Info(" ----ShowHideSkip--- ", true);
        if (skipbtn != null)
        {
            if (skipbtn.gameObject.activeSelf)
            {
                skipbtn.gameObject.SetActive(false);
            }
            else
            {
                skipbtn.gameObject.SetActive(true);
            }
        }
    }

    public void PlayCg(int sid)
    {
        cgEnd = true;
        gameObject.SetActive(true);
        PlayCgInternal(sid);
    }

    void PlayCgInternal(int sid)
    {
        LoggerHelper.Info("play cg internal " + sid, true);
        string key = sid.ToString();
        // A PlayerPrefs key equal to the id stops the clip from playing, and cgEnd then stays true
        // as set by PlayCg.
        if (PlayerPrefs.HasKey(key))
        {
            return;
        }
        cgEnd = false;


        if (movieTxture != null)
            movieTxture.SetActive(true);

        // When playback ends, cgEnd is set and the media is unloaded.
        scrMedia.OnEnd = () =>
        {
            cgEnd = true;
			scrMedia.UnLoad();
        };

        scrMedia.Play();
    }

    public void SkipCg()
    {
        if (scrMedia != null)
            scrMedia.UnLoad();

        if (movieTxture != null)
            movieTxture.SetActive(false);

        if (skipbtn != null)
        {
            skipbtn.gameObject.SetActive(false);
        }

        cgEnd = true; ;
    }

    public void Unload()
    {
        if (scrMedia != null)
        {
            scrMedia.UnLoad();
        }

        Instance = null;
        Destroy(gameObject);
    }
}
