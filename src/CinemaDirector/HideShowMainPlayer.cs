/*
 * A cutscene event that activates the main player object held by PlayController when IsShow is set
 * and deactivates it otherwise. It expects that instance to exist when it fires.
 */
using UnityEngine;
using CinemaDirector;

namespace CinemaDirector
{
    [CutsceneItem("MainPlayer", "HideshowMainPlayer", CutsceneItemGenre.GlobalItem)]
    public class HideShowMainPlayer : CinemaGlobalEvent
    {
        public bool IsShow;
        public override void Trigger()
        {
            if (IsShow)
            {
                PlayController.Instance.MainObject.SetActive(true);


            }
            else
            {
               
                PlayController.Instance.MainObject.SetActive(false);
            }
        }
    }

}
