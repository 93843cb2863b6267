/*
 * A cutscene event that pauses its cutscene, optionally hides the main UI, starts the voice clip
 * on the shared cutscene audio object, and shows a talk panel. When the panel calls back, the
 * cutscene resumes, and the main UI is shown again if ifShowMainUiEnd is set.
 */
using UnityEngine;
using CinemaDirector;

namespace CinemaDirector
{
    [CutsceneItem("ShowDialogue", "ShowGuildNpcTalk", CutsceneItemGenre.GlobalItem)]
    public class ShowGuildNpcTalk : CinemaGlobalEvent
    {
        public Cutscene cutscene;
        public float showTime;
        public string showWords;
        public string speakName;
        public bool canSkip;
        public int npcId;
        /// <summary>
        /// 是否需要隐藏主ui
        /// </summary>
        public bool ifHideMainUi;

        public string AudioName;

        public float xPos;


        public bool isMirror;

        public bool ifShowMainUiEnd = true;

        public override void Trigger()
        {
            if (cutscene != null)
            {
                cutscene.Pause();
            }

            if (ifHideMainUi)
            {
                GUIManager.MainGUIPanel.ChangeAlpha(false);
            }

            //播放声音
            if (!string.IsNullOrEmpty(AudioName))
            {
                // This uses the object name that audioMgr polls, so a music-done condition can
                // wait on this clip.
                GameManager.audioManager.PlayPeristSoundWithName("CutsceneAudioObj", AudioName);
            }

            GUIManager.CutscenePad.ShowGuildTalk(showWords, xPos, npcId, isMirror, AudioName, canSkip, showTime,
                delegate
                {
                    if (cutscene != null && cutscene.isActiveAndEnabled)
                        cutscene.Play();

                    // This does not depend on ifHideMainUi, so it reveals the UI even when this
                    // event did not hide it.
                    if (ifShowMainUiEnd)
                    {
                        GUIManager.MainGUIPanel.ChangeAlpha(true);
                    }
                });
        }
    }

}
