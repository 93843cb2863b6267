using System;
using System.Collections.Generic;
using NetSocket.Request;
using UnityEngine;

namespace Nordarix
{
    /// <summary>
    /// Moves a character over the map: along a path of grid nodes (the map's findPath, last node
    /// first) or straight to a point, at the character's speed, turning it and switching it
    /// between running and standing. The player's own moves are told to the server.
    /// </summary>
    public class Locomotor : MonoBehaviour
    {
        public List<MapNode> _curMovePath;

        /// <summary>
        /// Set while the joystick steers the character (no path is followed then).
        /// </summary>
        public bool isRocker;

        private BaseController _inst;
        private int _nodeIdx = -1;
        private bool _moving;
        private Vector3 _target;
        private float _speedMul = 1f;
        private Action _onDone;
        private int _stopAt;

        public void SetEntityScript(BaseController inst)
        {
            _inst = inst;
        }

        private BaseController Body
        {
            get { return _inst != null ? _inst.GetReadyBc() : null; }
        }

        private float Speed
        {
            get
            {
                BaseAttrInfo attr = _inst != null && _inst.components.attr != null ? _inst.components.attr.mBaseAttrib : null;
                float speed = attr != null ? attr.speed + attr.add_speed / 100f : 0f;
                return (speed > 0 ? speed : 5f) * _speedMul;
            }
        }

        /// <summary>
        /// Follows the path (as findPath gives it: the goal first, the start last); speedup adds
        /// that many times the speed, to catch up; maxNodes (-1: all) cuts it short.
        /// </summary>
        public void moveOnPath(List<MapNode> path, int speedup, int maxNodes)
        {
            if (path == null || path.Count <= 1)
            {
                Stop();
                return;
            }
            _curMovePath = path;
            _nodeIdx = path.Count - 2;
            int last = maxNodes > 0 ? Math.Max(0, path.Count - 1 - maxNodes) : 0;
            _speedMul = 1f + Math.Max(0, speedup);
            _onDone = null;
            _stopAt = last;
            StartNode();
        }

        public void moveToPoint(List<MapNode> path, Action done)
        {
            moveOnPath(path, 0, -1);
            _onDone = done;
        }

        /// <summary>
        /// Goes straight to a point (a remote player's joystick move).
        /// </summary>
        public void MoveTo(Vector3 target, bool speedup, Action done, bool rocker)
        {
            _curMovePath = null;
            _nodeIdx = -1;
            _speedMul = speedup ? 2f : 1f;
            _onDone = done;
            isRocker = rocker;
            Go(new Vector3(target.x, Body != null ? Body.CacheTrans.position.y : target.y, target.z));
        }

        /// <summary>
        /// A move of another character as the server tells it (hundredths of a grid).
        /// </summary>
        public void onMsgMoveTo(s2c_move msg)
        {
            BaseController body = Body;
            if (body == null || body.CacheTrans == null)
            {
                return;
            }
            Vector3 p = body.CacheTrans.position;
            List<MapNode> path = MapManager.Instance.findPath(new Point(p.x, p.z), new Point(msg.to_x / 100f, msg.to_y / 100f), _curMovePath);
            moveOnPath(path, 0, -1);
        }

        /// <summary>
        /// The server puts the character somewhere else: it walks there.
        /// </summary>
        public void onMsgCorrectPos(int x, int y, int speedup = 1)
        {
            BaseController body = Body;
            if (body == null || body.CacheTrans == null)
            {
                return;
            }
            Vector3 p = body.CacheTrans.position;
            moveOnPath(MapManager.Instance.findPath(new Point(p.x, p.z), new Point(x, y)), speedup, -1);
        }

        /// <summary>
        /// Turns the character to face a point, on the ground plane.
        /// </summary>
        public void SmoothRotate(Vector3 target)
        {
            BaseController body = Body;
            if (body == null || body.CacheTrans == null)
            {
                return;
            }
            body.CacheTrans.LookAt(new Vector3(target.x, body.CacheTrans.position.y, target.z));
        }

        /// <summary>
        /// Stops where it is; whoever waits on the move is told.
        /// </summary>
        public void Stop()
        {
            Action done = _onDone;
            StopWithoutDone();
            if (done != null)
            {
                done();
            }
        }

        public void StopWithoutDone()
        {
            bool wasMoving = _moving;
            _moving = false;
            _curMovePath = null;
            _nodeIdx = -1;
            _onDone = null;
            _speedMul = 1f;
            if (wasMoving && _inst != null && _inst.ObState == ObjectState.Run)
            {
                _inst.ObState = ObjectState.Idel;
                if (_inst.AnimState != null)
                {
                    _inst.AnimState.PlayIdelAnim();
                }
            }
        }

        /// <summary>
        /// Tells the player's AI that a walk ended (check: only once it really stands).
        /// </summary>
        public void _onReachPos(bool check)
        {
            if (check && _moving)
            {
                return;
            }
            if (_inst != null && _inst.components.aiMgr != null)
            {
                _inst.components.aiMgr.onReachPos();
            }
        }

        private void StartNode()
        {
            MapNode node = _curMovePath[_nodeIdx];
            Go(new Vector3(node.x, Body != null ? Body.CacheTrans.position.y : 0f, node.y));
        }

        private void Go(Vector3 target)
        {
            BaseController body = Body;
            if (body == null || body.CacheTrans == null)
            {
                return;
            }
            _target = target;
            _moving = true;
            SmoothRotate(target);
            if (_inst.ObState != ObjectState.Run)
            {
                _inst.ObState = ObjectState.Run;
                if (_inst.AnimState != null)
                {
                    _inst.AnimState.PlayMoveAnim();
                }
            }
            if (_inst.ObType == ObjectType.MajorCharacter && !isRocker)
            {
                ((PlayController)_inst).SendMoveMsg(target);
            }
        }

        private void Update()
        {
            if (!_moving)
            {
                return;
            }
            BaseController body = Body;
            // The joystick (isRocker while it is held) moves the player itself: a walk under way ends.
            if (body == null || body.CacheTrans == null || (isRocker && _inst.ObType == ObjectType.MajorCharacter))
            {
                StopWithoutDone();
                return;
            }
            Vector3 pos = body.CacheTrans.position;
            Vector3 to = new Vector3(_target.x, pos.y, _target.z);
            float step = Speed * Time.deltaTime;
            if (Vector3.Distance(pos, to) > step)
            {
                body.CacheTrans.position = Vector3.MoveTowards(pos, to, step);
                return;
            }
            body.CacheTrans.position = to;
            if (_curMovePath != null && _nodeIdx > _stopAt)
            {
                _nodeIdx--;
                StartNode();
                return;
            }
            if (_inst.ObType == ObjectType.MajorCharacter && !isRocker)
            {
                _inst.SendStopMsg(to);
            }
            Stop();
            _onReachPos(false);
        }
    }
}
