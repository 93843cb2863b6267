/*
 * Two cutscene events for the camera. One locks the view either to a fixed offset and angle or
 * onto a target transform with a field of view. The other returns the camera to its main view.
 */
using UnityEngine;

namespace CinemaDirector
{
    /// <summary>
    /// 切换镜头视角
    /// </summary>
    [CutsceneItem("CameraSight", "CameraSight", CutsceneItemGenre.GlobalItem)]
    public class ChangeCameraSight : CinemaGlobalEvent
    {
        public Vector3 relatePos;
        public Vector3 angle;
        public Transform target;
        public int fieldofview;

        public override void Trigger()
        {
            // fieldofview is used only when a target is set.
            if (target == null)
                CameraController.Instance.ChangeLockSightInnoTime(relatePos, angle);
            else
                CameraController.Instance.ChangeLockTarget(target, relatePos, angle, fieldofview);
        }
    }

    /// <summary>
    /// 镜头返回主视角
    /// </summary>
    [CutsceneItem("CameraSight", "CameraSightBack", CutsceneItemGenre.GlobalItem)]
    public class ChangeCameraSightBack : CinemaGlobalEvent
    {
        public override void Trigger()
        {
            CameraController.Instance.ChangeLockSightBackInnoTime();
        }
    }
}
