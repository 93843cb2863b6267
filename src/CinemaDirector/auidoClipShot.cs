/*
 * A cutscene event that starts the sound named by AudioName on the cutscene audio object through
 * audioMgr.SwitchClip.
 */
using UnityEngine;
using CinemaDirector;



namespace CinemaDirector
{
    [CutsceneItem("Audio Source", "auidoClipShot", CutsceneItemGenre.GlobalItem)]
    public class auidoClipShot : CinemaGlobalEvent
    {
        public AudioClip Clip;
        public string AudioName;
        public override void Trigger()
        {

            audioMgr.instance.SwitchClip(AudioName);
        }
    }

}
