/*
 * A cutscene event that plays a sound. With an assigned clip, it plays on a temporary non-spatial
 * audio source; without one, it plays through the game audio manager by name.
 */
using UnityEngine;
using CinemaDirector;

namespace CinemaDirector
{
    [CutsceneItem("Audio Source", "PlayClip2D", CutsceneItemGenre.GlobalItem)]
    public class PlayClip2D : CinemaGlobalEvent
    {
        public AudioClip Clip;
        public string AudioClipName;
        public Vector3 Position;
        public float VolumeScale = 1.0f;

        public override void Trigger()
        {
            // An assigned clip takes precedence; AudioClipName is then used only in the log
            // message.
            if (Clip != null)
            {
                Debug.LogError("PlayClip2D " + AudioClipName);
                GameObject go = new GameObject();
                AudioSource source = go.AddComponent<AudioSource>();
                // A spatialBlend of 0 makes the sound fully 2D, so the object's position has no
                // effect.
                source.spatialBlend = 0.0f;
                source.clip = Clip;
                source.playOnAwake = false;
                // VolumeScale becomes the source volume, which Unity clamps to the range 0 to 1.
                source.volume = VolumeScale;
                source.Play();
                // Destroys the created audio object after the clip's length in seconds.
                Destroy(go, Clip.length);
            }
            else if (!string.IsNullOrEmpty(AudioClipName))
            {
                //尝试寻找ab资源
                GameManager.audioManager.PlayPeristSoundWithName(AudioClipName, AudioClipName);
            }
        }

        void DestroySelf()
        {
            Destroy(gameObject);
        }
    }

}
