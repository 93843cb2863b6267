/*
 * A cutscene event that drives the DirParticleShow singleton. It destroys the direction indicator,
 * shows it at TargetPos, or hides it, depending on two flags.
 */
using UnityEngine;
using CinemaDirector;

namespace CinemaDirector
{
    /// <summary>
    /// 镜头播放目标提示
    /// </summary>
    [CutsceneItem("Add Go", "Dir", CutsceneItemGenre.GlobalItem)]
    public class DirParticleControl : CinemaGlobalEvent
    {
        public bool isShow;
        public bool destroy;
        public Vector2 TargetPos;

        public override void Trigger()
        {
            // If no DirParticleShow instance exists, the event does nothing.
            if (DirParticleShow.Instance == null)
            {
                return;
            }

            // destroy takes precedence; isShow is read only when destroy is false.
            if (destroy)
            {
                DirParticleShow.Instance.DestroyDir();
            }
            else
            {
                if (isShow)
                {
                    //播放
                    DirParticleShow.Instance.Show(TargetPos);
                }
                else
                {
                    DirParticleShow.Instance.Hide();
                }
            }
        }
    }

}
