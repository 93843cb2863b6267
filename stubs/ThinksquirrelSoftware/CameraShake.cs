// Stand-in for Thinksquirrel Software's camera shake (ThinksquirrelSoftware.Utilities.CameraShake):
// the camera it sits on swings back and forth and settles, with the settings the game gives.
using UnityEngine;

namespace ThinksquirrelSoftware.Utilities
{
    /// <summary>
    /// Shakes the camera (a skill's hit): numberOfShakes swings of shakeAmount, turning by
    /// rotationAmount, at speed, each smaller by decay; distance is how far from the shake the camera
    /// may be to feel it.
    /// </summary>
    public class CameraShake : MonoBehaviour
    {
        public static CameraShake instance;

        public float distance;
        public float speed;
        public Vector3 shakeAmount;
        public Vector3 rotationAmount;
        public int numberOfShakes;
        public float decay;

        private Vector3 _basePos;
        private Quaternion _baseRot;
        private int _shakesLeft;
        private float _phase;
        private float _amount;

        private void Awake()
        {
            instance = this;
        }

        private void OnDestroy()
        {
            if (instance == this)
            {
                instance = null;
            }
        }

        public void DoShake()
        {
            if (_shakesLeft == 0)
            {
                _basePos = transform.localPosition;
                _baseRot = transform.localRotation;
            }
            _shakesLeft = numberOfShakes;
            _phase = 0f;
            _amount = 1f;
        }

        private void LateUpdate()
        {
            if (_shakesLeft <= 0)
            {
                return;
            }
            _phase += Time.deltaTime * Mathf.Max(speed, 1f);
            float swing = Mathf.Sin(_phase * Mathf.PI * 2f) * _amount;
            transform.localPosition = _basePos + shakeAmount * swing;
            transform.localRotation = _baseRot * Quaternion.Euler(rotationAmount * swing);
            if (_phase >= 1f)
            {
                _phase = 0f;
                _amount *= Mathf.Clamp01(1f - decay);
                _shakesLeft--;
                if (_shakesLeft == 0)
                {
                    transform.localPosition = _basePos;
                    transform.localRotation = _baseRot;
                }
            }
        }
    }
}
