using System;
using UnityEngine;

namespace Nordarix
{
    /// <summary>
    /// Drives a character model's Animator: the action being played (an id, as the skills and the
    /// death name them), moving or standing, the move speed; and keeps what the game asks of it:
    /// whether an attack or a hit is still playing, and the short slides of shift attacks and
    /// deaths.
    /// </summary>
    public class AnimStateHelper : MonoBehaviour
    {
        // Actions the game plays by id.
        public const int ActionIdle = 0;
        public const int ActionMove = 1;
        public const int ActionHitted = 30;
        public const int ActionFakeDie = 41;
        public const int ActionBossShow = 50;
        public const int ActionHugNpc = 60;
        public const int ActionFunnyIdle = 70;

        // How long an attack or a hit counts as playing, in seconds.
        private const float AttackTime = 0.6f;
        private const float HittedTime = 0.3f;

        /// <summary>
        /// Set while a jump lets the controller move the character.
        /// </summary>
        public bool CanUpdateJumpMove;

        private BaseController _bc;
        private Animator _animator;
        private float _attackEnd;
        private float _hittedEnd;
        private float _idleStateTime;
        private bool _hugNpc;

        // A slide (shift attack or shift die): from, to, start and length.
        private Vector3 _shiftFrom;
        private Vector3 _shiftTo;
        private float _shiftStart;
        private float _shiftTime;
        private bool _shifting;
        private Action _shiftDone;

        public void SetController(BaseController bc, Animator animator)
        {
            _bc = bc;
            _animator = animator;
        }

        public void ClearController()
        {
            _bc = null;
            _animator = null;
            _shifting = false;
            _shiftDone = null;
        }

        public void SetAction(int actionId)
        {
            if (_animator != null)
            {
                _animator.SetInteger("action", actionId);
            }
        }

        /// <summary>
        /// A skill's action, played by its state name where the model has one.
        /// </summary>
        public void SetActionWidthName(string actionName, int actionId)
        {
            SetAction(actionId);
            if (_animator != null && !string.IsNullOrEmpty(actionName))
            {
                _animator.Play(actionName);
            }
            _attackEnd = Time.time + AttackTime;
        }

        public void SetMoveSpeed(float speed)
        {
            if (_animator != null)
            {
                _animator.SetFloat("speed", speed);
            }
        }

        public void PlayIdelAnim()
        {
            SetMoveSpeed(0f);
            SetAction(_hugNpc ? ActionHugNpc : ActionIdle);
        }

        public void PlayMoveAnim()
        {
            SetMoveSpeed(1f);
            SetAction(ActionMove);
        }

        public void PlayHugNpc(bool isHug)
        {
            _hugNpc = isHug;
            SetAction(isHug ? ActionHugNpc : ActionIdle);
        }

        public void PlayHittedSkill(Vector3 from, Vector3 dir, int level, bool isBig)
        {
            if (IsInAttacking())
            {
                return;
            }
            SetAction(ActionHitted);
            _hittedEnd = Time.time + HittedTime;
        }

        public bool IsInAttacking()
        {
            return Time.time < _attackEnd;
        }

        public bool IsInUnderAttack()
        {
            return Time.time < _hittedEnd;
        }

        /// <summary>
        /// Ends an attack or a hit that is over: back to standing or moving.
        /// </summary>
        public void UpdateCurrState()
        {
            if ((_attackEnd > 0 && !IsInAttacking()) || (_hittedEnd > 0 && !IsInUnderAttack()))
            {
                _attackEnd = 0;
                _hittedEnd = 0;
                if (_bc != null && _bc.ObState == ObjectState.Run)
                {
                    PlayMoveAnim();
                }
                else
                {
                    PlayIdelAnim();
                }
            }
        }

        public void RemoveIdleStateTimer()
        {
            _idleStateTime = 0;
        }

        public void NpcFunnyIdle()
        {
            SetAction(ActionFunnyIdle);
            _idleStateTime = Time.time;
        }

        public void BossShow()
        {
            SetAction(ActionBossShow);
        }

        public void EnterFakeDie(bool isDie)
        {
            SetAction(isDie ? ActionFakeDie : ActionIdle);
        }

        public void OnRelive()
        {
            _attackEnd = 0;
            _hittedEnd = 0;
            _shifting = false;
            PlayIdelAnim();
        }

        public void OnChangeMapState()
        {
            _shifting = false;
            _shiftDone = null;
            PlayIdelAnim();
        }

        public void ChangeLeftHandEquip(bool onMount)
        {
            if (_animator != null)
            {
                _animator.SetBool("mount", onMount);
            }
        }

        /// <summary>
        /// Whether the character may slide up to the target (a dart skill): not while it is hit or
        /// the target is gone.
        /// </summary>
        public bool CheckCanAnimatorMove(BaseController target)
        {
            return target != null && target.IsValid() && !IsInUnderAttack() && !_shifting;
        }

        /// <summary>
        /// Slides the character to pos during the attack, then calls done.
        /// </summary>
        public void StartShiftAttack(Vector3 pos, float time, Action done)
        {
            StartShift(pos, time, done);
            _attackEnd = Time.time + Mathf.Max(time, AttackTime);
        }

        /// <summary>
        /// The body is knocked back to pos as it dies.
        /// </summary>
        public void StartShiftDie(Vector3 pos, float time)
        {
            StartShift(pos, time, null);
        }

        public bool isInShiftAttacking()
        {
            return _shifting;
        }

        private void StartShift(Vector3 pos, float time, Action done)
        {
            if (_bc == null || _bc.CacheTrans == null)
            {
                if (done != null) done();
                return;
            }
            _shiftFrom = _bc.CacheTrans.position;
            _shiftTo = pos;
            _shiftStart = Time.time;
            _shiftTime = Mathf.Max(time, 0.01f);
            _shiftDone = done;
            _shifting = true;
        }

        private void Update()
        {
            // An attack whose time is over ends as its clip would: the character stands again.
            if (_attackEnd > 0 && !IsInAttacking() && _bc != null && _bc.ObState == ObjectState.Attack)
            {
                UpdateCurrState();
                _bc.ObState = ObjectState.Idel;
            }
            if (!_shifting || _bc == null || _bc.CacheTrans == null)
            {
                return;
            }
            float t = (Time.time - _shiftStart) / _shiftTime;
            _bc.CacheTrans.position = Vector3.Lerp(_shiftFrom, _shiftTo, Mathf.Clamp01(t));
            if (t >= 1f)
            {
                _shifting = false;
                Action done = _shiftDone;
                _shiftDone = null;
                if (done != null)
                {
                    done();
                }
            }
        }
    }
}
