/*
 * A cutscene event that, when ShowBlcakAfterCg is set and the black talk pad exists, calls
 * ShowPad(true) on that pad.
 */
using UnityEngine;
using CinemaDirector;

namespace CinemaDirector
{
    [CutsceneItem("PlayCg", "PlayCg", CutsceneItemGenre.GlobalItem)]
    public class PlayCg : CinemaGlobalEvent
    {
        public string cgName;
        public Cutscene cutscene;
        public bool ShowBlcakAfterCg;

        public override void Trigger()
        {
            if (ShowBlcakAfterCg && GUIManager.BlackTalkPad != null)
            {
                GUIManager.BlackTalkPad.ShowPad(true);
            }
        }
    }

}
