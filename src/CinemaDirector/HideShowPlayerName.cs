/*
 * A cutscene event that shows or hides the overhead name display. It toggles the heads display
 * panel's object and, when a HeadTextEffectManager exists, sets whether head text may appear to
 * the same value.
 */
using UnityEngine;
using CinemaDirector;

namespace CinemaDirector
{
    [CutsceneItem("PlayerName", "HideShowPlayerName", CutsceneItemGenre.GlobalItem)]
    public class HideShowPlayerName : CinemaGlobalEvent
    {
        public bool IsShow;
        public override void Trigger()
        {
            if (IsShow)
            {
                GUIManager.headsDisplay.panel.gameObject.SetActive(true);
                // The panel is toggled even when no effect manager exists.
                if (HeadTextEffectManager.Instance != null)
                {
                    HeadTextEffectManager.Instance.CanShowHeadText = true;
                }
            }
            else
            {
                GUIManager.headsDisplay.panel.gameObject.SetActive(false);
                if (HeadTextEffectManager.Instance != null)
                {
                    HeadTextEffectManager.Instance.CanShowHeadText = false;
                }
            }
        }
    }

}
