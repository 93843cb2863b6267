/*
 * Holds one scene-wide audioMgr reference, set in Awake and cleared in OnDestroy. It starts
 * cutscene sounds by name and reports whether the cutscene audio source has stopped playing.
 */
using CinemaDirector;
using UnityEngine;

/// <summary>
/// 音效处理
/// </summary>

public class audioMgr : MonoBehaviour
{
    public static audioMgr instance;

    public AudioSource audioSource;

    GameObject cutsceneAudioObj;


    void Awake()
    {
        instance = this;
    }


  

    //播放背景音乐
    public void SwitchClip(string clipname)
    {
        GameManager.audioManager.PlayPeristSoundWithName("CutsceneAudioObj", clipname);
    }

    //动画音效是否播放完毕
    public bool judeClipIsPlayDone()
    {
        // The search runs only while no object is cached. It looks for the same name that
        // SwitchClip passes as its first argument.
        if (cutsceneAudioObj == null)
        {
            cutsceneAudioObj = GameObject.Find("CutsceneAudioObj");
            if (cutsceneAudioObj != null)
            {
                audioSource = cutsceneAudioObj.GetComponent<AudioSource>();
            }
        }
        if (audioSource == null)
        {
            // If no audio source was found, the clip counts as finished, so a condition waiting on
            // it does not stall.
            return true;
        }
        return !audioSource.isPlaying;
    }

    void OnDestroy()
    {
        audioMgr.instance = null;
    }
}
