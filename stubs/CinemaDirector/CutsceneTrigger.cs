// Stand-in for Cinema Director's CutsceneTrigger: plays its cutscene when the trigger starts, that
// is on the first frame on which it is enabled.
using UnityEngine;

namespace CinemaDirector
{
    public class CutsceneTrigger : MonoBehaviour
    {
        public Cutscene Cutscene;

        void Start()
        {
            if (Cutscene != null)
                Cutscene.Play();
        }
    }
}
