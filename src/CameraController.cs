/*
 * A camera rig that keeps itself at an offset from a followed transform and layers timed effects
 * on top. Update turns pinch gestures and the o/p keys into a zoom direction, and FixedUpdate
 * eases the follow offset and the rig's local angles toward the Start or End pose. LateUpdate runs
 * the routine for CurrentState (field-of-view pulse, timed move or lock onto another target).
 * Then, while LockSight is true, it places the rig at TargetTransform plus RelateCameraPos and
 * applies any curve-driven local offset to the camera. Awake must run before the other methods,
 * because it caches the camera, the rig transform and the baseline values that the reset methods
 * restore.
 */
using System.Collections.Generic;
using System;
using Mogo.Util;
using Mogo;
using UnityEngine;
using System.Collections;
using UnityStandardAssets.ImageEffects;

using XLua;
/// <summary>
/// Marks the type for XLua so that Lua scripts can call its public members.
/// </summary>
[LuaCallCSharp]
public class CameraController : MonoBehaviour 
{	

	/// <summary>
	/// Offset from TargetTransform to the rig, used by the follow placement in LateUpdate. Zoom,
	/// SmoothChangeCameraView, ChangeLockSightInnoTime and CameraSceneDraw all rewrite it.
	/// </summary>
	public Vector3 RelateCameraPos;
	/// <summary>
	/// The two zoom extremes. A negative distance eases the offset toward StartPos and a positive
	/// one toward EndPos. StartTPos and EndTPos are the matching local Euler angles of the rig.
	/// </summary>
	public Vector3 StartPos;
	public Vector3 EndPos;
	public Vector3 StartTPos;
	public Vector3 EndTPos;
	#region private fields
	/// <summary>
	/// Snapshots taken in Awake and restored by ChangeLockSightBackInnoTime; initialCameraAngle
	/// holds the rig's world Euler angles.
	/// </summary>
	private Vector3 initialRelateCameraPos;
	private Vector3 initialCameraAngle;
	public Camera theCamera;
	private Transform cameraTrans;
	/// <summary>
	/// Field of view at Awake. It is the baseline that view pulses return to and that resets
	/// restore.
	/// </summary>
	private float InitFieldView;
	#endregion
	
	#region public fields
	public float SmoothMoveSpeed = 1.5f;
	public float SmoothRotateSpeed = 1.5f;
	public Transform TargetTransform;
	public static CameraController Instance;
	
	/// <summary>
	/// When false, LateUpdate skips the follow placement so that lock or move routines own the rig
	/// position. ChangeLockTarget clears it; resets and the end of a view pulse set it.
	/// </summary>
	public bool LockSight = true;// lock the camera view to controller
	#endregion

	#region private methods
	#endregion
	
	/// <summary>
	/// Selects which per-frame routine LateUpdate runs. Any value other than CameraView, CameraMove
	/// or LockOtherTarget runs none.
	/// </summary>
	private eCameraState CurrentState;	
	private Transform TheTrans;

	/// <summary>
	/// When true, LateUpdate returns at once, so neither the state routines nor the follow
	/// placement run. Update and FixedUpdate still do.
	/// </summary>
	public bool editromode = false;
	void Awake()
	{
		// Static handle; whichever instance runs Awake last is the one reachable here.
		Instance = this;
		// Falls back to Camera.main when none is assigned. One of the two must exist, because the
		// next line dereferences it.
		if(!theCamera)theCamera = Camera.main;
		cameraTrans = theCamera.transform;

		TheTrans = transform;
		InitFieldView = theCamera.fieldOfView;
		initialRelateCameraPos = RelateCameraPos;
		initialCameraAngle = TheTrans.eulerAngles;
	}
	
	public Vector3 CameraAngle
	{
		get{
			// Returns zero until Awake has cached the rig transform.
			if(TheTrans == null)
				return Vector3.zero;
			return TheTrans.eulerAngles;
		}
	}

	/// <summary>
	/// Editor helper that captures the rig's current offset from the target as the follow offset,
	/// so a hand-placed pose can be kept. It needs TargetTransform set and Awake already run.
	/// </summary>
	[ContextMenu("editor camera param")]
	private void viewparam()
	{
		RelateCameraPos = TheTrans.position - TargetTransform.position;
	}
	
	/// <summary>
	/// Smoothing time in seconds for the SmoothDamp in LateUpdate.
	/// </summary>
	float changePosTime = 0.3f;
	/// <summary>
	/// Finger positions from the previous pinch frame; Vector2.zero means no sample is stored yet.
	/// </summary>
	Vector2 oldPosition1;Vector2 oldPosition2;
	/// <summary>
	/// Only the sign is read, as the zoom direction (-1 toward StartPos, +1 toward EndPos); the
	/// initial 10 points toward EndPos.
	/// </summary>
	float distance =10f;
	/// <summary>
	/// Gates the easing in FixedUpdate.
	/// </summary>
	bool canScale = false;
	// Update is called once per frame
	void Update () 
	{
        TouchController();

        // TouchController runs first and clears canScale on any frame with no touches, so on a
        // keyboard the zoom keeps easing only while o or p is held.
        if (Input.GetKey("o"))
        {
            canScale = true;
            distance = -1;
        }
        if (Input.GetKey("p"))
        {
            canScale = true;
            distance = 1;
        }
    }
    /// <summary>
    /// 拉近远 手指缩放
    /// </summary>
    public void TouchController()
    {
        // Only the first two touches are read.
        if (Input.touchCount > 1)//触屏数量  
        {
            // Both fingers must be moving and the player must be in MOVE state, otherwise no new
            // sample is taken.
            if (Input.GetTouch(0).phase == TouchPhase.Moved
            && Input.GetTouch(1).phase == TouchPhase.Moved
            && PlayController.Instance != null
                && PlayController.Instance.ObState == GameObjectState.MOVE
               )
            {                            //两个手指都是移动状态时  
                Vector2 nP1 = Input.GetTouch(0).position;           //第1个触屏位置  
                Vector2 nP2 = Input.GetTouch(1).position;           //第2个触屏位置  
                // Skips the comparison on the first frame of a pinch, when there is no previous
                // sample to compare against.
                if (oldPosition1 != Vector2.zero && oldPosition2 != Vector2.zero)
                {
                    
                    //通过比较上一次到这次之间2根手指间的距离来判断是否是放大操作  
                    if (isEnlarge(oldPosition1, oldPosition2, nP1, nP2))
                    {
                        canScale = true;
                        distance = 1;

                    }
                    else if (isEnlarge(nP1, nP2, oldPosition1, oldPosition2))           //否则是缩小操作  
                    {
                        canScale = true;
                        distance = -1;
                    }
                }
                // Stored as the baseline for the next moved frame.
                oldPosition1 = nP1;//第1个触屏位置  
                oldPosition2 = nP2;

            }
        }
        else if (Input.touchCount == 0)
        {
            // Clearing the baseline makes the next pinch start fresh rather than compare against
            // stale positions.
            oldPosition1 = Vector2.zero;
            oldPosition2 = Vector2.zero;
            canScale = false;
        }
        else if (PlayController.Instance != null
            && PlayController.Instance.ObState != GameObjectState.MOVE)
        {
            canScale = false;
        }
    }

    /// <summary>  
    /// 通过前后两次手指之间的距离判断是否是放大图片  
    /// </summary>  
    /// <param name="oP1">上一次第1根手指所在屏幕位置</param>  
    /// <param name="oP2">上一次第2根手指所在屏幕位置</param>  
    /// <param name="nP1">这一次第1根手指所在屏幕位置</param>  
    /// <param name="nP2">这一次第2根手指所在屏幕位置</param>  
    /// <returns></returns>  
    bool isEnlarge(Vector2 oP1, Vector2 oP2, Vector2 nP1, Vector2 nP2)
    {
        //函数传入上一次触屏点1(oP1),触屏点2(oP2)和本次触屏点1(nP1),触屏点2(nP2)  
        var leng1 = Mathf.Sqrt((oP1.x - oP2.x) * (oP1.x - oP2.x) + (oP1.y - oP2.y) * (oP1.y - oP2.y));
        // leng1 is the finger spread before and leng2 the spread now, both as Euclidean pixel
        // distances.
        var leng2 = Mathf.Sqrt((nP1.x - nP2.x) * (nP1.x - nP2.x) + (nP1.y - nP2.y) * (nP1.y - nP2.y));
        // Spread must grow by more than 1 pixel to count as zoom-in. Anything else, including no
        // change, returns false.
        if (leng2 - leng1 > 1)
        {
            return true;
        }
        return false;
    }
        
	public void InitialCamerapos()
	{
		// Snaps the rig without smoothing. The follow placement in LateUpdate does the same each
		// frame while LockSight is true.
		TheTrans.position = TargetTransform.position + RelateCameraPos;
	}
	
	Vector3 targetPos;
	/// <summary>
	/// Velocity that SmoothDamp carries from frame to frame through its ref parameter.
	/// </summary>
	Vector3 speed;
	private bool isSmoothChangeView = false;
	
	/// <summary>
	/// Runs after every Update, so the rig is placed after the target has moved this frame.
	/// </summary>
	void LateUpdate()
	{
		if (editromode)
			return;
		// These are separate ifs, so a state changed by one routine is seen by the checks that
		// follow in the same frame.
		if(CurrentState == eCameraState.CameraView)
		{
			UpdateCameraViewProcess();
		}
		if(CurrentState == eCameraState.CameraMove)
		{
			// This routine runs before the follow placement below, so a move is visible only while
			// LockSight is false. CameraMove itself does not change LockSight.
			UpdateCameraMove();
		}
		if(CurrentState == eCameraState.LockOtherTarget)
		{
			UpdateLockOtherTarget();
		}
        
        if(LockSight)
		{
			if(isCurMove)
			{
				// Writes the offset that the curve coroutine computed this frame; the coroutine
				// resets it to zero when it finishes.
				cameraTrans.localPosition = curCameraLocalPos;
			}
			if(isSmoothChangeView)
			{
				Vector3 currentPos = TheTrans.position;
				Vector3 destPos = TargetTransform.position + RelateCameraPos;
				
				// Within 0.3 units the flag is cleared, but this frame still uses SmoothDamp; the
				// next frame snaps exactly onto the target.
				if(Vector3.Distance(currentPos, destPos) < 0.3f)
				{
					isSmoothChangeView = false;
				}
                targetPos = Vector3.SmoothDamp(currentPos, TargetTransform.position + RelateCameraPos, ref speed, changePosTime);
			}
			else
			{
                targetPos = TargetTransform.position + RelateCameraPos;
            }

			TheTrans.position = targetPos;
		}
	}
	
	/// <summary>
	/// Easing is applied per physics step, so its speed follows the fixed timestep: at 0.02 s that
	/// is 5 units/s for the offset and 10 degrees/s for the angles.
	/// </summary>
	void FixedUpdate()
	{
        if (canScale)
        {
            if (distance < 0)
            {

                if (RelateCameraPos != StartPos)
                    RelateCameraPos = Vector3.MoveTowards(RelateCameraPos, StartPos, 0.1f);

                // Unity reports localEulerAngles in the 0 to 360 range, so each component moves
                // toward StartTPos within that range and never wraps across 0.
                if (transform.localEulerAngles != StartTPos)
                {
                    transform.localEulerAngles = Vector3.MoveTowards(transform.localEulerAngles, StartTPos, 0.2f);
                }

            }
            else
            {

                if (RelateCameraPos != EndPos)
                    RelateCameraPos = Vector3.MoveTowards(RelateCameraPos, EndPos, 0.1f);

                if (transform.localEulerAngles != EndTPos)
                {
                    transform.localEulerAngles = Vector3.MoveTowards(transform.localEulerAngles, EndTPos, 0.2f);
                }
            }
        }
	}
	/// <summary>
	/// 改变镜头到指定角度
	/// </summary>
	public void SmoothChangeCameraView(Vector3 targetRel)
	{
		// The offset changes at once and LateUpdate SmoothDamps the rig toward it. The timer
		// (3000, with delays given in milliseconds as the time*1000 conversions elsewhere show)
		// switches smoothing off even if the rig never gets within 0.3 units.
		isSmoothChangeView = true;
		RelateCameraPos = targetRel;
		FrameTimerHeap.AddTimer(3000, 0,delegate{
			isSmoothChangeView = false;
		});
	}
    #region 镜头锁定相关
    /// <summary>
	/// 将镜头锁定参数跳回原来值
	/// </summary>
	public void ChangeLockSightBackInnoTime()
	{
		// Restores the offset, field of view and rig angles from Awake, snaps the rig to the
		// target, and returns to Normal with follow placement enabled. Lock timeouts, lost lock
		// targets and restarted moves all call it.
		LockSight = false;
		RelateCameraPos = initialRelateCameraPos;
		TheTrans.position = TargetTransform.position + RelateCameraPos;
		theCamera.fieldOfView = InitFieldView;
		TheTrans.eulerAngles = initialCameraAngle;
		LockSight = true;
		CurrentState = eCameraState.Normal;
	}
	/// <summary>
	/// 忽略时间即刻改变锁定镜头参数
	/// </summary>
	/// <param name="relatepos">Relatepos.</param>
	/// <param name="angle">Angle.</param>
	public void ChangeLockSightInnoTime(Vector3 relatepos, Vector3 angle)
	{
		// Changes the offset and rig angles without touching LockSight or CurrentState; the follow
		// placement uses the new offset from the next LateUpdate.
		RelateCameraPos = relatepos;
		TheTrans.eulerAngles = angle;
	}

	/// <summary>
	/// Id of the pending lock-end timer; 0 means none is pending. It is shared with
	/// UpdateLockOtherTarget, so whichever ends the lock first cancels the other's path.
	/// </summary>
	uint bossCamTimer;
	/// <summary>
	/// 改变锁定镜头参数带时间
	/// </summary>
	/// <param name="newTarget">New target.</param>
	/// <param name="relatePos">Relate position.</param>
	/// <param name="angle">Angle.</param>
	/// <param name="fieldview">Fieldview.</param>
	/// <param name="lockstayTime">Lockstay time.</param>
	public void ChangeLockTargetWithTime(Transform newTarget, Vector3 relatePos, Vector3 angle, int fieldview, float lockstayTime, System.Action doneaction)
	{
		// The lock starts immediately. An older pending timer is deleted so that its callback
		// cannot end this newer lock early.
		ChangeLockTarget(newTarget, relatePos, angle, fieldview);
		if(bossCamTimer != 0)
		{
			TimerHeap.DelTimer(bossCamTimer);
			bossCamTimer = 0;
		}
		// lockstayTime is in seconds, so 2.5 becomes 2500. The callback restores the HUD, resets
		// the camera, and runs doneaction last.
		bossCamTimer = TimerHeap.AddTimer((uint)(lockstayTime * 1000), 0, delegate
		{
			bossCamTimer = 0;
			if(UIToolTipManager.Instance != null)
			{
				GUIManager.Bossinfo.ShowBossInfo(string.Empty, string.Empty, false);
			}
			GUIManager.MainGUIPanel.ChangeAlpha(true);
            if (UIToolTipManager.Instance != null)
            {
                UIToolTipManager.Instance.ChangeAlpha(true);
            }
            if (WorldManager.Instance != null)
            {
                WorldManager.Instance.ShowJoyStick(true, true);
            }
			ChangeLockSightBackInnoTime();
            if (GUIManager.Instance != null)
            {
                GUIManager.Instance.HideShowHeadName(true);
            }

			if (doneaction != null)
				doneaction();
		});
	}
	/// <summary>
	/// 改变锁定镜头参数到新目标
	/// </summary>
	/// <param name="newTarget">New target.</param>
	/// <param name="relatePos">Relate position.</param>
	/// <param name="angle">Angle.</param>
	/// <param name="fieldview">Fieldview.</param>
	public void ChangeLockTarget(Transform newTarget, Vector3 relatePos, Vector3 angle, int fieldview)
    {
        // Hands the rig to UpdateLockOtherTarget: the angle and field of view apply now, the
        // position is applied each frame, and LockSight is cleared so the follow placement does
        // not override it.
        otherTarget = newTarget;
		newrelatePos = relatePos;
		newAngle = angle;
		TheTrans.eulerAngles = angle;
		theCamera.fieldOfView = fieldview;
		CurrentState = eCameraState.LockOtherTarget;
		LockSight = false;
	}
	Transform otherTarget;
	Vector3 newrelatePos;
	Vector3 newAngle;
	/// <summary>
	/// 锁定镜头每帧处理
	/// </summary>
	public void UpdateLockOtherTarget()
	{
		// Follows the locked target at a fixed offset with no smoothing; the angles stay as
		// ChangeLockTarget set them.
		if(otherTarget != null)
			TheTrans.position = otherTarget.position + newrelatePos;
		else
		{
			// The target is gone (Unity's == also reports destroyed objects as null), so the lock
			// ends now. The timer is cancelled so it cannot run the restore a second time.
			if(bossCamTimer != 0)
			{
				TimerHeap.DelTimer(bossCamTimer);
				bossCamTimer = 0;
			}
			if(UIToolTipManager.Instance != null)
			{
				GUIManager.Bossinfo.ShowBossInfo(string.Empty, string.Empty, false);
			}
			GUIManager.MainGUIPanel.ChangeAlpha(true);
            if (UIToolTipManager.Instance != null)
            {
                UIToolTipManager.Instance.ChangeAlpha(true);
            }
			if(WorldManager.Instance != null)
			{
				WorldManager.Instance.ShowJoyStick(true, true);
			}
			ChangeLockSightBackInnoTime();
            if (GUIManager.Instance != null)
            {
                GUIManager.Instance.HideShowHeadName(true);
            }
		}
    }
    #endregion
    #region 镜头视野变换相关

    /// <summary>
    /// 改变镜头视野
    /// </summary>
    /// <param name="targetView">Target view.</param>
    /// <param name="tspeed">Tspeed.</param>
    /// <param name="bspeed">Bspeed.</param>
    /// <param name="stay">Stay.</param>
    /// <param name="action">Action.</param>
    public void ChangeCameraView(float targetView, float tspeed, float bspeed, float stay, System.Action action = null, bool keepStay = false)
	{
		// Starts a field-of-view pulse. Phase 0 moves toward targetView at tspeed degrees/s, phase
		// 1 holds, and phase 2 returns to InitFieldView at bspeed. The speeds are added and
		// subtracted as given, so both must have the sign of targetView minus InitFieldView.
		// Example: narrowing 60 to 40 needs tspeed and bspeed negative, such as -30 and -40.
		CurrentState = eCameraState.CameraView;
		TargetView = targetView;
		to_speed = tspeed;
		back_speed = bspeed;
		stay_time = stay;
		ViewDoneAction = action;
		currentCameraViewState = 0;
		this.keepStay = keepStay;
	}
	/// <summary>
	/// 从当前视野状态回到普通视野状态
	/// </summary>
	public void ChangeCameraViewBack()
	{
		// Jumps straight to the return phase, which also ends a keepStay hold.
		currentCameraViewState = 2;
	}
	/// <summary>
	/// The defaults are overwritten by every ChangeCameraView call.
	/// </summary>
	float TargetView, to_speed = 3f, back_speed = 4f, stay_time;
	bool keepStay = false;
	/// <summary>
	/// 0 means moving out, 1 holding, 2 returning; -1 after completion, when no phase runs.
	/// </summary>
	int currentCameraViewState = 0;
	System.Action ViewDoneAction;
    #endregion

    #region 镜头每帧处理
    //update process	
    public void UpdateCameraViewProcess()
	{
		if(currentCameraViewState == 0)
		{
			// Snaps once the target is within one frame's step. Example: fov 41, target 40, speed
			// -30, dt 0.05 gives a step of 1.5, which is at least 1, so it sets 40.
			if(Mathf.Abs(TargetView - theCamera.fieldOfView) <= Time.deltaTime * Mathf.Abs(to_speed))
			{
				// Holds when a stay time or keepStay is given; otherwise it returns straight away.
				if(stay_time > 0 || keepStay)
				{
					currentCameraViewState = 1;
				}
				else
				{
					currentCameraViewState = 2;
				}
				theCamera.fieldOfView = TargetView;
			}
			else
			{
                theCamera.fieldOfView += Time.deltaTime * to_speed;
            }
		}
		else if(currentCameraViewState == 1)
		{
			// With keepStay the hold lasts until ChangeCameraViewBack is called.
			if(!keepStay)
			{
				if(stay_time > 0)
				{
					stay_time -= Time.deltaTime;
				}
				else
				{
					currentCameraViewState = 2;
				}
			}
		}
		else if(currentCameraViewState == 2)
		{
			if(Mathf.Abs(InitFieldView - theCamera.fieldOfView) <= Time.deltaTime * Mathf.Abs(back_speed))
			{
				LockSight = true;
				theCamera.fieldOfView = InitFieldView;
				// The state is set to -1 before the callback runs, so a callback that starts a new
				// view change is not overwritten. CurrentState is likewise set to Normal before it.
				currentCameraViewState = -1;
				CurrentState = eCameraState.Normal;
				if(ViewDoneAction != null)
					ViewDoneAction();
			}
			else
			{
				// Same threshold rule as the outward phase, with back_speed subtracted instead of
				// added.
				theCamera.fieldOfView -= Time.deltaTime * back_speed;
			}
		}
	}
	//camera move
	public void UpdateCameraMove()
	{

		// State 1 moves the rig. State 2 then holds the target pose for another staytime seconds
		// before the done action runs. State 0 is idle.
		if(currentCameraMoveState == 1)
		{
			// The move is linear in time. Once mpasstime passes mmoveTime the rig snaps exactly
			// onto the target, and mpasstime is reset and reused as the hold timer.
			mpasstime += Time.deltaTime;
			if(mpasstime > mmoveTime)
			{
				TheTrans.position = mtargetPos;
				TheTrans.eulerAngles = mtargetAngle;
				mpasstime = 0;
				currentCameraMoveState = 2;
			}
			else
			{
				TheTrans.position = mstartPos + mposSpeed * mpasstime;
				// Angles interpolate per Euler component with no wrap, so a yaw going from 350 to
				// 10 turns through 340 degrees.
				TheTrans.eulerAngles = mstartRotate + mangleSpeed * mpasstime;
			}
		}
		else if(currentCameraMoveState == 2)
		{
			mpasstime += Time.deltaTime;
			if(mpasstime > staytime)
			{
					if(mdoneAction != null)
						mdoneAction();
					// CurrentState stays CameraMove after the done action; only a later state
					// change leaves it.
					currentCameraMoveState = 0;
			}
		}
	}
	/// <summary>
	/// 镜头运动。
	/// </summary>
	/// <param name="targetPos">Target position.</param>
	/// <param name="totaltime">Totaltime.</param>
	/// <param name="doneAction">Done action.</param>
	public void CameraMove(Vector3 targetPos, Vector3 targetAngle, float totaltime, float stayTime, System.Action doneAction)
	{
		// Restarting during a move first resets to the Awake pose, and the new move then starts
		// from that reset pose.
		if(CurrentState == eCameraState.CameraMove)
		{
			ChangeLockSightBackInnoTime();
		}
		mtargetPos = targetPos;
		mtargetAngle = targetAngle;
		mstartPos = TheTrans.position;
		mstartRotate = TheTrans.eulerAngles;

		mmoveTime = totaltime;
		staytime = stayTime;

		// Example: from (0,0,0) to (10,0,0) over 2 s gives 5 units/s, so the rig is at (2.5,0,0)
		// after 0.5 s. With totaltime 0 the speeds go unused, since the first frame's elapsed time
		// already exceeds it and snaps.
		mposSpeed = (targetPos - TheTrans.position)/totaltime;

		mangleSpeed = (targetAngle - TheTrans.eulerAngles)/totaltime;

		mdoneAction = doneAction;

		mpasstime = 0;
		currentCameraMoveState = 1;
		CurrentState = eCameraState.CameraMove;
	}
	
	
	private Vector3 mstartPos;
	private Vector3 mstartRotate;
	private Vector3 mposSpeed;
	private Vector3 mangleSpeed;
	private float staytime;
	
	private float mmoveTime;
	private float mpasstime;
	
	private Vector3 mtargetPos;
	private Vector3 mtargetAngle;
	
	private System.Action mdoneAction;
	private int currentCameraMoveState = 0;
    #endregion

    GameObject cameraRain;
    public GameObject CameraRain
    {
        get { return cameraRain; }
        set { cameraRain = value; }
    }
	BloomOptimized bloom = null;
	public void OpenFlashEffect()
	{
	}

    public void CloseFlashEffect()
    {
    }

    Animator anim;
    #region 镜头锁定Boss相关

    /// <summary>
    /// 锁定到Boss
    /// </summary>
    /// <param name="mid">Mid.</param>
    /// <param name="type">Type.</param>
    /// <param name="doneaction">Doneaction.</param>
    public void LockBoss(uint mid, int type = 0, System.Action doneaction = null, bool showInfo = true)
	{
        // Stops the player's AI before the lock. Each early exit below calls doneaction at once so
        // that a caller waiting on it continues.
        if (PlayController.Instance != null)
        {
            if(PlayController.Instance.IsValid())
                PlayController.Instance.components.aiMgr.stop();
        }
		BaseController boss = MonsterManager.Instance.GetMonsterByMid(mid);
        if (boss == null || !boss.BossCanShow())
        {
            if (doneaction != null)
            {
                doneaction();
            }
            return;
        }

		if(boss.AnimState != null)boss.AnimState.BossShow();
        LockBossCameraConfig config = SystemManager.database.GetLockBossCameraConfig(type);

        if(config == null)
        {
            if (doneaction != null)
                doneaction();
            return;
        }
        
		// The added and subtracted boss positions cancel, leaving forward*relateposZ plus
		// relateposY upward. Example: forward (0,0,1), Z 5, Y 3 gives (0,3,5).
		Vector3 relativepos = boss.CacheTrans.forward * config.relateposZ + boss.CacheTrans.position + new Vector3(0f, config.relateposY, 0f) - boss.CacheTrans.position;
		// Yaw is the boss's yaw minus 180, so the rig faces back along the boss's forward toward
		// the boss; pitch and roll come from the config.
		Vector3 temEuler = 
			new Vector3(config.cameraangle.x, boss.CacheTrans.eulerAngles.y - 180, config.cameraangle.z);
		GUIManager.MainGUIPanel.ChangeAlpha(false);
        if (UIToolTipManager.Instance != null)
        {
            UIToolTipManager.Instance.ChangeAlpha(false);
        }
        if (WorldManager.Instance != null)
        {
            WorldManager.Instance.ShowJoyStick(false, true);
        }
        if (GUIManager.Instance != null)
            GUIManager.Instance.HideShowHeadName(false);
        ChangeLockTargetWithTime(boss.CacheTrans, relativepos, temEuler, config.fieldofview, config.lockStaytime,
			doneaction);
		// The info panel opens after the lock begins; the lock's end callback hides it.
		if(showInfo)
		{
            Monster temMonster = SystemManager.database.GetMonster((int)mid);
			if(temMonster != null && !string.IsNullOrEmpty(temMonster.monsterdes))
			{
				GUIManager.Bossinfo.ShowBossInfo(temMonster.name, temMonster.monsterdes, true);
			}
		}
	}
    /// <summary>
    /// 镜头对准Boss
    /// </summary>
    /// <param name="mid"></param>
    /// <param name="time"></param>
    /// <param name="doneaction"></param>
    /// <param name="showInfo"></param>
    public void BossShowCamera(uint mid, float time, System.Action doneaction = null, bool showInfo = false)
	{
        // Leaves the camera where it is. It hides the HUD, plays the boss's birth effect, may show
        // info, and restores the HUD after time seconds.
        if (PlayController.Instance != null)
        {
            if (PlayController.Instance.IsValid())
                PlayController.Instance.components.aiMgr.stop();
        }
        BaseController boss = MonsterManager.Instance.GetMonsterByMid(mid);
        if (boss == null)
        {
            if (doneaction != null)
            {
                doneaction();
            }
            return;
        }
        if (WorldManager.Instance != null)
        {
            WorldManager.Instance.ShowJoyStick(false, true);
        }

        if (GUIManager.Instance != null)
            GUIManager.Instance.HideShowHeadName(false);

        GUIManager.MainGUIPanel.ChangeAlpha(false);
        if (UIToolTipManager.Instance != null)
        {
            UIToolTipManager.Instance.ChangeAlpha(false);
        }

        boss.BossShowBornEffect();
        // Captured by the timer so that the callback hides the info panel only if this call opened
        // it.
        bool hasshowinfo = false;
        if (showInfo)
        {
            Monster temMonster = SystemManager.database.GetMonster((int)mid);
            if (temMonster != null && !string.IsNullOrEmpty(temMonster.monsterdes))
            {
                hasshowinfo = true;
                GUIManager.Bossinfo.ShowBossInfo(temMonster.name, temMonster.monsterdes, true);
            }
        }
        FrameTimerHeap.AddTimer((uint)(time * 1000), 0, delegate{
			if(GUIManager.MainGUIPanel != null)
			{
				GUIManager.MainGUIPanel.ChangeAlpha(true);
			}
            if (UIToolTipManager.Instance != null)
            {
                UIToolTipManager.Instance.ChangeAlpha(true);
            }
            if (WorldManager.Instance != null)
            {
                WorldManager.Instance.ShowJoyStick(true, true);
            }
            if (GUIManager.Instance != null)
                GUIManager.Instance.HideShowHeadName(true);

            if(hasshowinfo)
			{
				GUIManager.Bossinfo.ShowBossInfo(string.Empty, string.Empty, false);
			}
		});
        
	}
    #endregion
    #region 镜头曲线移动

    public void CameraSceneDraw(float curValue)
	{
		// curValue 0 gives the End pose, 1 the Start pose and 0.5 halfway between. The value is
		// not clamped, so anything outside 0 to 1 extrapolates.
		RelateCameraPos = EndPos + (curValue * (StartPos - EndPos));
		gameObject.transform.localEulerAngles = EndTPos + (curValue * (StartTPos - EndTPos));
	}

    Vector3 curZCurveVector = Vector3.zero;     //z轴曲线位置
    Vector3 curXYCurveVector = Vector3.zero;    //xy轴曲线位置
    bool isCurMove = false;                     //是否曲线移动
    /// <summary>
    /// 以曲线开始运动镜头
    /// </summary>
    public void StartMoveCameraCurve(CameraCurve curveData, bool isEditor = false)
    {
        // Only one curve coroutine runs at a time; a new call stops the previous one.
        if (moveCamera != null)
            StopCoroutine(moveCamera);

        moveCamera = MoveCameraByCurve(curveData, isEditor);
        StartCoroutine(moveCamera);
    }

    Vector3 curCameraLocalPos = Vector3.zero;
    System.Collections.IEnumerator moveCamera = null;
    /// <summary>
    /// 曲线运动过程
    /// </summary>
    /// <param name="curveData"></param>
    /// <param name="isEditor"></param>
    /// <returns></returns>
    IEnumerator MoveCameraByCurve(CameraCurve curveData, bool isEditor = false)
    {
        if (!isEditor)
        {
            // Outside the editor the player transform is required; without it the coroutine exits
            // before doing anything.
            if (PlayController.Instance == null || PlayController.Instance.CacheTrans == null)
                yield break;
        }
        isCurMove = true;
        float currentTime = 0f;         //当前时间
        float per = 0f;                 //占比
        Vector3 curVector3 = Vector3.zero;  //用于方向计算
        while (currentTime < curveData.totalTm)
        {
            currentTime += Time.deltaTime;
            // per is capped at 1 so the last frame reads the curve ends even when time overshoots.
            // Example: totalTm 2 at dt 0.1 takes 20 frames.
            per = currentTime / curveData.totalTm;
            if (per > 1)
                per = 1;

            curXYCurveVector.x = curveData.xAnimCurve.Evaluate(per);
            curXYCurveVector.y = curveData.yAnimCurve.Evaluate(per);
            curZCurveVector.z = curveData.zAnimCurve.Evaluate(per);
            
            curVector3 = Vector3.zero;
            if (!isEditor)
            {
                // The X curve runs along the player's forward and the Y curve along its right, in
                // world space. The Z curve is added below directly as a local z.
                curVector3 = PlayController.Instance.CacheTrans.forward * curXYCurveVector.x + PlayController.Instance.CacheTrans.right * curXYCurveVector.y;
            }
            else
            {
                curVector3 = PlayerControllerSimple.Instance.CacheTrans.forward * curXYCurveVector.x + PlayerControllerSimple.Instance.CacheTrans.right * curXYCurveVector.y;
            }
            // Converts the world offset into the rig's local space. The value is only stored here;
            // LateUpdate writes it to the camera while LockSight is true.
            curCameraLocalPos = transform.InverseTransformVector(curVector3) + curZCurveVector;
           
            yield return null;
        }
        isCurMove = false;
        // Also reached at once when totalTm is 0 or less, since the loop body never runs.
        cameraTrans.localPosition = Vector3.zero;
    }

    public void StopCameraCurMove()
    {
        // Works whether or not a curve is running, and always returns the camera to zero local
        // offset.
        if (moveCamera != null)
            StopCoroutine(moveCamera);
        isCurMove = false;
        curZCurveVector = Vector3.zero;
        cameraTrans.localPosition = Vector3.zero;
    }
    #endregion
}
