/*
 * A cutscene event that finds an object by path, restarts its Animator and optionally fires a
 * trigger parameter on it.
 */
using UnityEngine;
using CinemaDirector;

namespace CinemaDirector
{
    /// <summary>
    /// Trigger Animator
    /// </summary>
    [CutsceneItem("Trigger Anim", "Trigger Anim", CutsceneItemGenre.GlobalItem)]
    public class TriggerAnim : CinemaGlobalEvent
    {
        public string path;
        public string trigger;

        public override void Trigger()
        {
            // GameObject.Find accepts a hierarchy path but finds only active objects.
            var Go = GameObject.Find(path);
            if (Go != null)
            {
                Animator anim = Go.GetComponent<Animator>();
                if (anim == null)
                {
                    return;
                }
                // Disabling and then re-enabling the Animator resets it to its default state
                // before the trigger is set.
                anim.enabled = false;
                anim.enabled = true;
                if (!string.IsNullOrEmpty(trigger))
                {
                    anim.SetTrigger(trigger);
                }
            }
        }

    }
}
