using UnityEngine;

namespace CinemaDirector
{
    /// <summary>
    /// Fade to Black
    /// </summary>
    [CutsceneItem("Transitions", "Fade to Black with words", CutsceneItemGenre.GlobalItem)]
    public class FadeToBlackWithWords : CinemaGlobalAction
    {
        public string[] words;
        public int stayTime = 5;
        public override void Trigger()
        {

            // Words needs at least one entry. Only the first entry is looked up in the language
            // table, and the result is shown from a copy so the stored key is kept.
            string[] shown = (string[])words.Clone();
            shown[0] = SystemManager.database.GetLanguagePark("cutscene", words[0]);
            if (string.IsNullOrEmpty(shown[0]))
            {
                Debug.LogError("BlackTalkPad worlds ++" + words[0]);
            }
            GUIManager.BlackTalkPad.
                Show(shown, 20, stayTime,
                null, true);
        }

        public override void End()
        {

        }
    }
}
