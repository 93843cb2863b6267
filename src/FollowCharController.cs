/*
 * Drives a companion that follows a master BaseController. Update first handles speech bubbles and
 * gold pickup for a Baobao following the MajorCharacter, then advances any auto-move every frame.
 * Every timertick seconds it snaps to the terrain, resets the move speed and decides whether to
 * run to a random point near the master. Every move goes through AddPathNode and MoveToTargetPos,
 * which set a target that _updateMove walks toward until arrival re-enters idle mode. initialSpeed
 * comes only from SetMaster, so the companion moves at speed zero until a master is set.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using Cross;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;
using XLua;
using XLua.LuaDLL;
using UnityEngine;
using UnityEngine.SceneManagement;

using System.Collections.Generic;

public class FollowCharController : BaseController
{
	public BaseController _followChar;
	public bool showShadow;
	Variant followConfig;
	/// <summary>
	/// Multiplier on the follow distance while idle, so a standing companion counts as close from
	/// further away.
	/// </summary>
	protected float standFactor = 1.2f;
	protected Action _onReachFun;

	private float _followDistance = 2f;
	protected float _runFollowtm = .5f;
	/// <summary>
	/// Base delay in seconds between idle self-runs; a random rest from getRestTm is added on top.
	/// </summary>
	protected float _runseltm = 8f;
	/// <summary>
	/// Upper bound of that random rest, in seconds.
	/// </summary>
	protected float _randtm = .5f;
	protected float _nextFollowRunTm;
	protected float _nextSelfRunTime;
	protected bool _canSelfRun = true;
	protected float _runrange = 2f;

	protected float _lastEnterIdleTime;
	protected float funnyIdleDelay = 1f;

	protected bool _idleMode = true;
	protected bool _funnyidle;

	protected bool isAutoMove;
	protected Vector3 targetPosition;
	float initialSpeed;
	public float automovespeed;

    protected float stopDistance = 0;

    bool HasDropItem = false;
    float smoothSpeed = 15.0f;

    /// <summary>
    /// Interval in seconds between the throttled parts of Update.
    /// </summary>
    float timertick = .2f;
    float timer;

    /// <summary>
    /// Search radius passed to FindNearDropItemsByPet.
    /// </summary>
    uint c_pickDistance = 5;

    /// <summary>
    /// Gold drops the companion is heading for; entry 0 is the current target.
    /// </summary>
    public List<dropItem> _currLootItem = new List<dropItem>();

    float _nextSpeakTm = 60f;
    /// <summary>
    /// Seconds between speech bubbles, read from the language table when the instance is created
    /// (fallback "1") and converted to an integer.
    /// </summary>
    float _Speaktm = Convert.ToInt32(SystemManager.database.GetLanguagePark("PandaSpeakTM", "1"));
    float _thisSpeakTm;
    float _destroySpeakTm = 8f;
    bool needdestroy;


	public void SetMaster (BaseController bc)
	{
		_followChar = bc;
		// Speed is the master's base speed times 1.2, e.g. 5 gives 6.
		initialSpeed = _followChar.components.attr.mBaseAttrib.speed * 1.2f;
	}

	/// <summary>
	/// Config integers are scaled: distance, range and runtm in hundredths (250 gives 2.5), randtm
	/// in thousandths (500 gives 0.5). Range, runtm, randtm and shadow are read only when selfrun
	/// is true, and a runtm of zero or less turns self-running off.
	/// </summary>
	public void SetFollowConfig (Variant _followConf)
	{
        if(_followConf.ContainsKey("distance"))
        {
            SetFollowDistance(_followConf["distance"]._int * 0.01f);
        }

		if (_followConf.ContainsKey ("selfrun") && _followConf ["selfrun"]._bool) {
			if (_followConf.ContainsKey ("range")) {
				_runrange = _followConf ["range"]._int * .01f;
			}
			if (_followConf.ContainsKey ("runtm")) {
				_runFollowtm = _followConf ["runtm"]._int * .01f;
			}
			if (_followConf.ContainsKey ("randtm")) {
				_randtm = _followConf ["randtm"]._int * .001f;
			}
			if (_followConf.ContainsKey ("shadow")) {
				showShadow = _followConf ["shadow"]._bool;
			}
			SetCanSelfRun (_runFollowtm > 0);
		}
	}

	void OnDestroy()
	{
		_followChar = null;
	}

	public BaseController GetFollowChar()
	{
		return _followChar;
	}

	public void SetFollowDistance(float distance)
	{
		_followDistance = distance;
	}

	public float GetFollowDistance()
	{
		return _followDistance;
	}

	public void SetCanSelfRun (bool b)
	{
		_canSelfRun = b;
	}

	protected void startIdleMode()
	{
		// The entry time is refreshed on every call, restarting the funny-idle delay, but the
		// funny-idle flag is cleared only when coming out of non-idle.
		_lastEnterIdleTime = Time.time;
		if (!_idleMode) {
			_idleMode = true;
			_funnyidle = false;
		}
	}

	protected void stopIdleMode ()
	{
		_idleMode = false;
		_funnyidle = false;
	}

	protected void startFunnyIdle()
	{
		_funnyidle = true;
		if (AnimState != null) {
			AnimState.NpcFunnyIdle ();
		}
	}

	protected float getRestTm ()
	{
		// Gives a value in [0, _randtm]; zero when _randtm is zero or negative.
		float resttm = 0;
		if (_randtm>0) {
			resttm = Random.Range (0f, 1f) * _randtm;
		}
		return resttm;
	}

	protected bool isCloseToFolloww ()
	{
		// Distance is measured on the XZ plane only; while idle the threshold widens, e.g. 2 times
		// 1.2 gives 2.4.
		float closedis = _followDistance;
		if (ObState == ObjectState.Idel) {
			closedis *= standFactor;
		}
		Vector2 pos = new Vector2 (CacheTrans.position.x, CacheTrans.position.z);
		Vector2 fpos = new Vector2 (_followChar.CacheTrans.position.x, _followChar.CacheTrans.position.z);
		return Vector2.Distance (pos, fpos) < closedis;
	}

	protected void selfRun ()
	{
		Vector3 targetpos;
		if (_followChar.CacheTrans != null) {
			// Only the x and z parts of the unit-sphere point are used, so the offset from the
			// master is at most 2 units and the height is the master's.
			Vector3 runpos = Random.onUnitSphere;
			Vector3 fpos = _followChar.CacheTrans.position;
			targetpos = new Vector3 (fpos.x + runpos.x * 2f, _followChar.CacheTrans.position.y , _followChar.CacheTrans.position.z + runpos.z * 2f);
		} else {
			targetpos = CacheTrans.position;
		}
		AddPathNode (targetpos);
	}

	protected void AddPathNode (Vector3 pos)
	{
		stopIdleMode ();
		// The companion stops within 0.1 units of the point.
		MoveToTargetPos (pos , 5f ,.1f);
	}

    public void MoveToTargetPos(Vector3 targetPos , float speed , float StopDis=.1f)
    {
        isAutoMove = true;
        targetPosition = targetPos;
        stopDistance = StopDis;
        ObState = ObjectState.Run;
        AnimState.SetAction(88);
    }

    protected void _updateMove()
	{
		if (isAutoMove) {
			// The target is lifted to the companion's own height so arrival is judged
			// horizontally.
			Vector3 heightpos = new Vector3 (targetPosition.x, transform.position.y, targetPosition.z);
			if (Vector3.Distance (transform.position, heightpos) < stopDistance) {
				// Arrival stops movement, faces the point and returns to idle, which lets the idle
				// self-run timer in Update resume.
				isAutoMove = false;
				transform.LookAt (heightpos);
				AnimState.SetMoveSpeed (0f);
				startIdleMode ();
				ObState = ObjectState.Idel;
			} else {
                AnimState.SetMoveSpeed(1f);
				SmoothRotate (heightpos);
				// Moves automovespeed units per second toward the point.
				transform.position = Vector3.MoveTowards (transform.position , heightpos , Time.deltaTime * automovespeed);
			}
		}
	}

	public void SmoothRotate (Vector3 targetPos)
	{
		Vector3 targetDir = (targetPos - transform.position).normalized;
		// A target straight above or below gives no horizontal direction and leaves the rotation
		// unchanged.
		if (Mathf.Abs (targetDir.x) > 0 || Mathf.Abs (targetDir.z) > 0) {
			float angl = Mathf.Abs(Vector3.Angle (transform.forward , targetDir));
            // Beyond 5 degrees the turn eases in with a factor of smoothSpeed times deltaTime (15
            // × 0.016 ≈ 0.24 per frame); within 5 degrees it snaps.
            if (angl > 5f)
            {
                Vector3 dir = targetPos - transform.position;
                Quaternion look = Quaternion.LookRotation(dir, Vector3.up);
                transform.rotation = Quaternion.Lerp(transform.rotation, look, smoothSpeed * Time.deltaTime);
            }
            else
            {
                transform.LookAt(targetPos);
            }
        }
	}

	public void SetReachHandle (Action ac)
	{
		_onReachFun = ac;
	}

	public float GetDisWhthFollow ()
	{
		// A missing transform reports distance 0, which reads as close.
		if ( _followChar == null || _followChar.CacheTrans == null || this.CacheTrans == null ) return 0;
		return Vector3.Distance (this.CacheTrans.position , _followChar.CacheTrans.position);
	}

	void Update ()
	{
        if(!IsCompInitialed_get)return;
        if(_followChar != null && _followChar.ObType == ObjectType.MajorCharacter && ObType == ObjectType.Baobao)
        {
            UpdateSpeak();
        }
        CheckGetNearItemDrop();
        stoptalking();
        _updateMove();
        // Everything below runs at most once per timertick (0.2 s by default).
        if (timer > Time.time)return;



        if(IsCompInitialed_get){
            	MainObject.transform.position = TerrainWorldManager.RaycastPos(MainObject.transform.position);
        }
		timer = Time.time + timertick;
		if (!IsCompInitialed_get) return;
		// The limit is 1.5 times the follow distance, e.g. 2 gives 3.
		float _limitValue = _followDistance * 1.5f;
		if (GetDisWhthFollow () > _limitValue) {
			SetMoveSpeed (initialSpeed * 1f);
		} else {
			SetMoveSpeed (initialSpeed);
		}
		// While the master runs, the companion picks a new point every _runFollowtm seconds.
		if (_followChar.ObState == ObjectState.Run) {
			if (_canSelfRun) {
				if (Time.time <= _nextFollowRunTm) return;
				_nextFollowRunTm = Time.time + _runFollowtm;
				selfRun ();
			}
		} else if (_idleMode && _canSelfRun) {
			if (!_funnyidle && Time.time > _lastEnterIdleTime + funnyIdleDelay) {
				startFunnyIdle ();
			}
			if (Time.time <= _nextSelfRunTime) return;
			_nextSelfRunTime = Time.time + getRestTm () + _runseltm;
			selfRun ();
		}
	}

    private void CheckGetNearItemDrop()
    {
        if(_followChar != null && _followChar.ObType == ObjectType.MajorCharacter && ObType == ObjectType.Baobao)
        {
            dropItem _nearitem = GetNearItemDrop();
            if (_nearitem != null && _nearitem.gold != null && _nearitem.gold.gold > 0u)
            {
                HasDropItem = true;
                // The drop's y is used as the world z coordinate.
                AddPathNode(new Vector3(_nearitem.x, 0, _nearitem.y));
                // Picking is tried every frame, so the pickup happens once the companion is close
                // enough.
                doPick(_nearitem);
            }
            else
            {
                HasDropItem = false;
            }
        }
    }

    public dropItem GetNearItemDrop()
    {
        List<dropItem> _itemdrop = GameDataManager.itemData.get_drop_items();
        // Entries whose drop id no longer appears in the game's drop list are discarded.
        _currLootItem.RemoveAll(d => !_itemdrop.Exists(a => a.dpid == d.dpid));
        // The list is refilled only when empty, and nothing is searched when the bag has no empty
        // grids.
        if(_currLootItem.Count == 0)
        {
            if (_itemdrop.Count > 0)
            {
                bool _isemptyBag = (PlayerManager.bagPacks.get_empty_grids() == 0);
                if (_isemptyBag) return null;
                _itemdrop = GameDataManager.itemData.FindNearDropItemsByPet(c_pickDistance , 0, this);
                for(int i = 0 ; i < _itemdrop.Count ; i ++)
                {
                    dropItem _item = _itemdrop[i];
                    // Only drops with a gold amount above zero are taken.
                    if (_item.gold != null && _item.gold.gold > 0u)
                    {
                        _currLootItem.Add(_item);
                    }
                }
            }
        }
        return _currLootItem.Count == 0 ? null : _currLootItem[0];
    }

    private void doPick(dropItem item)
    {
        Vector3 v = this.CacheTrans.position;
        // Pickup needs the drop within 1 unit on both x and z, a square rather than a circle.
        if (Math.Abs(v.x - item.x) <= 1)
        {
            if (Math.Abs(this.CacheTrans.position.z - item.y) <= 1)
            {
                GameDataManager.itemData.pick_drop_item(item.dpid, 0u);
                // Removing the entry lets the next frame target the following drop.
                RemovItemDrop(item.dpid);
            }
        }
    }

    private void RemovItemDrop(uint id)
    {
        for(int i = 0 ; i < _currLootItem.Count ; i ++)
        {
            if(id == _currLootItem[i].dpid)
            {
                _currLootItem.RemoveAt(i);
                break;
            }
        }
    }

    void UpdateSpeak()
    {
        if (Time.time > _nextSpeakTm)
        {
            speak();
            _thisSpeakTm = Time.time;
            // The next bubble comes _Speaktm after this one, so a schedule behind the game time
            // does not catch up frame by frame; the first bubble appears after 60 seconds.
            _nextSpeakTm = Time.time + _Speaktm;
        }
    }

    void stoptalking()
    {
        // The bubble is hidden 8 seconds after it was shown.
        if(needdestroy && Time.time > _thisSpeakTm+_destroySpeakTm)
        {
            dontSpeak();
            needdestroy = false;
        }
    }

    void SetMoveSpeed(float value)
    {
        automovespeed = value;
    }

    void speak()
    {
        GUIManager.headsDisplay.ElfSpeak(this, true);
        needdestroy = true;
    }

    void dontSpeak()
    {
        GUIManager.headsDisplay.ElfSpeak(this, false);
    }
}
