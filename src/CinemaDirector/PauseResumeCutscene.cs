/*
 * A cutscene event that can pause its cutscene and then wait for a configured condition. Trigger
 * pauses when needpause is set, arms checkCondition and starts the condition with conditionDatas.
 * Update polls the condition every frame. Once it is satisfied, Update exits it, resumes the
 * cutscene if this event paused it, and disarms.
 */
using UnityEngine;
using CinemaDirector;
namespace CinemaDirector
{
    [CutsceneItem("Cutscene", "Pause And Resume Cutscene", CutsceneItemGenre.GlobalItem)]
    public class PauseResumeCutscene : CinemaGlobalEvent
    {
        public Cutscene cutscene;
        public bool checkCondition;
        public CSEventConditionManager.EventType conditionType;
        public string[] conditionDatas;
        CSEventConditionManager conditionMgr = new CSEventConditionManager();

        public bool needpause = true;

        public override void Trigger()
        {
            // With no cutscene assigned, nothing is paused or checked.
            if (cutscene != null)
            {
                if (needpause)
                {
                    cutscene.Pause();
                }
                checkCondition = true;

                conditionMgr.SetCondition(conditionType, conditionDatas);
            }
        }

        void Update()
        {
            if (!checkCondition)
                return;

            if (conditionMgr.Check())
            {
                conditionMgr.OnExit();

                // With needpause off, the cutscene keeps running and the check only closes the
                // condition.
                if (cutscene != null && needpause)
                    cutscene.Play();

                checkCondition = false;
            }
        }

        void OnDestroy()
        {
            conditionMgr = null;
        }
    }
}
