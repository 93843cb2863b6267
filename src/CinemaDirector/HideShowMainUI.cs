/*
 * A cutscene event that passes IsShow to the main GUI panel's ChangeAlpha: true when the panel
 * should be shown, false when it should be hidden.
 */
using UnityEngine;
using CinemaDirector;

namespace CinemaDirector
{
    [CutsceneItem("MainUi", "HideshowMainUi", CutsceneItemGenre.GlobalItem)]
    public class HideShowMainUI : CinemaGlobalEvent
    {
        public bool IsShow;
        public override void Trigger()
        {
            if (IsShow)
            {
                GUIManager.MainGUIPanel.ChangeAlpha(true);
            }
            else
            {
                GUIManager.MainGUIPanel.ChangeAlpha(false);
            }
        }
    }

}
