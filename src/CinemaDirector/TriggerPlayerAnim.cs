/*
 * A cutscene event that puts the player into or out of fake death. The state name "death" sets
 * action 40 and enters fake death; "idle" sets action 88 and leaves it.
 */
using UnityEngine;
using CinemaDirector;

namespace CinemaDirector
{
    /// <summary>
    /// Trigger Animator
    /// </summary>
    [CutsceneItem("TriggerPlayer Anim", "TriggerPlayer Anim", CutsceneItemGenre.GlobalItem)]
    public class TriggerPlayerAnim : CinemaGlobalEvent
    {
        public string statename;


        public override void Trigger()
        {
            // Names are matched exactly and case-sensitively; any other value does nothing.
            if (statename.Equals("death") && PlayController.Instance != null)
            {
                PlayController.Instance.AnimState.SetAction(40);
                PlayController.Instance.AnimState.EnterFakeDie(true);
            }
            if (statename.Equals("idle") && PlayController.Instance != null)
            {
                PlayController.Instance.AnimState.SetAction(88);
                PlayController.Instance.AnimState.EnterFakeDie(false);
            }
        }

    }
}
