/*
 * A cutscene event that pauses its cutscene, shows an NPC dialog through the NPC panel, and
 * resumes the cutscene from the dialog's completion callback.
 */
using UnityEngine;
using CinemaDirector;

namespace CinemaDirector
{
    [CutsceneItem("ShowDialogue", "ShowDialogue", CutsceneItemGenre.GlobalItem)]
    public class ShowDialogue : CinemaGlobalEvent
    {
        public Cutscene cutscene;
        public float showTime;
        public string showWords;
        public string speakName;
        public bool canSkip;
        public int npcId;
        public bool ifShowMainUiEnd = true;
        public bool EndCloseDialog=true;
        public override void Trigger()
        {
            if (cutscene != null)
            {
                cutscene.Pause();
            }
            GUIManager.NpcPanel.ShowCutSceneDialog(showWords, speakName, showTime, () =>
            {
                // The cutscene resumes only if it is still active and enabled when the dialog
                // ends.
                if (cutscene != null && cutscene.isActiveAndEnabled)
                    cutscene.Play();
            }, canSkip, npcId, ifShowMainUiEnd,EndCloseDialog);
        }
    }

}
