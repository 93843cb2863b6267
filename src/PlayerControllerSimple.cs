/*
 * Drives the locally controlled main character. Joystick input is rotated by the camera's yaw into
 * world directions and steps the ready controller forward. Touches over UI turn the joystick off
 * until they are released. Spawn runs a coroutine that builds the model through CharacterGene,
 * parents it here, places it on the terrain, marks it as Player, adds a frozen rigidbody and
 * finishes model setup. Update keeps the character on the terrain while it runs or attacks. Start
 * adds the input listeners and OnDestroy removes them, clears the static instance and destroys the
 * generated character.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mogo.Util;

public class PlayerControllerSimple : BaseController
{
    public ETCJoystick Joystick;
    public Camera cameraCurrent;//相机
    private static PlayerControllerSimple _instance;
    private Vector3 moveTargetPositon;
    public static bool bJoystickWorkFlag = false;
    public static bool IsJoyStickMoving = false;
    float _reachPos;
    private Vector3 tempPos;
    public static uint Pk_State = 0;
   
    private float sendMoveTime = 0;

    float _LastMoveTime;

    public static PlayerControllerSimple Instance
    {
        get { return _instance; }
    }

    private void Awake()
    {
        ObType = ObjectType.MajorCharacter;
        // The last instance to wake becomes Instance.
        _instance = this;
        if (cameraCurrent == null)
        {
            Debug.LogWarning("cameraCurrent is null");
            cameraCurrent = Camera.main;
        }
    }

    private void Start()
    {
        // Joystick must be assigned in the inspector, since it is used here without a null check.
        Joystick.onTouchStart.AddListener(On_JoystickStart);
        Joystick.onMoveStart.AddListener(On_JoystickMoveStart);
        Joystick.onMove.AddListener(On_JoystickMove);
        EasyTouch.On_OverUIElement += On_TouchUI;
        EasyTouch.On_UIElementTouchUp += On_TouchUIUp;

        Joystick.onMoveEnd.AddListener(On_JoystickMoveEnd);
        Joystick.onTouchUp.AddListener(On_JoystickTouchUp);

    }


    private void On_TouchUI(Gesture gesture)
    {
        // Deactivating the joystick while a touch is over UI keeps button presses from also
        // steering; On_TouchUIUp turns it back on.
        Joystick.activated = false;
    }



    private void On_TouchUIUp(Gesture gesture)
    {
        Joystick.activated = true;
    }



    private void On_JoystickStart()
    {
    }

    private void On_JoystickMoveStart()
    {
    }

    /// <summary>
    /// 识别摇杆方向
    /// </summary>
    /// <param name="vec_move"></param>
    void On_JoystickMove(Vector2 vec_move)//当前摇杆的方向 
    {
        // The flag is set before the checks below, so it reads true even when the move is
        // rejected.
        IsJoyStickMoving = true;
        if (!IsValid()) return;
        if (AnimState.IsInAttacking() || AnimState.IsInUnderAttack() || (ObState == ObjectState.Jump))
        {
            return;
        }

        if(CameraController.Instance == null)return ;

        // The constant is π/180, turning the camera's yaw in degrees into radians.
        float ang = 0.017453292f * CameraController.Instance.CameraAngle.y;
        Vector2 vecMove = new Vector2();
        // This is a 2D rotation of the stick vector by -ang. With yaw 90° and the stick pushed
        // straight up at (0,1), the result is (1,0), so the character heads along world +x, the
        // way the camera faces.
        vecMove.x = vec_move.x * Mathf.Cos(-ang) - vec_move.y * Mathf.Sin(-ang);
        vecMove.y = vec_move.x * Mathf.Sin(-ang) + vec_move.y * Mathf.Cos(-ang);
        OnMove(vecMove.x,vecMove.y);
    }

    public void OnMove(float x,float z)
    {
        if (AnimState != null && components.locomotor != null)
        {
            AnimState.UpdateCurrState();
            // A zero vector stops the locomotor instead of moving.
            if (x == 0 && z == 0)
            {
                components.locomotor.Stop();
            }
            else
            {
                // The run animation starts only on the change into Run, not on every move event.
                if (ObState != ObjectState.Run)
                {
                    ObState = ObjectState.Run;
                    AnimState.PlayMoveAnim();
                }
                isJoyStick = true;
                BaseController bc = GetReadyBc();
                if (bc == null)
                {
                    return;
                }
                // The target is the position offset by (x, 0, z) at the same height, so
                // SmoothRotate turns the character toward the stick direction without tilting it.
                moveTargetPositon.x = bc.CacheTrans.position.x + x;
                moveTargetPositon.y = bc.CacheTrans.position.y;
                moveTargetPositon.z = bc.CacheTrans.position.z + z;
                bc.components.locomotor.SmoothRotate(moveTargetPositon);
                // Movement follows the current forward at 6 units per second whatever the stick's
                // size. At 60 fps, deltaTime of about 0.0167 gives about 0.1 units per call.
                tempPos = bc.CacheTrans.position + bc.CacheTrans.forward * Time.deltaTime * 6f;

                bc.CacheTrans.position = tempPos;
            }
        }
    }

    
    private void On_JoystickMoveEnd()
    {
        // isJoyStick is cleared before the early returns, whereas IsJoyStickMoving is cleared only
        // past them or in On_JoystickTouchUp.
        isJoyStick = false;
        if (!IsValid()) return;
        if (ObState == ObjectState.Jump) return;

        if (GetReadyBc() == null)
            return;
        AnimState.PlayIdelAnim();
        IsJoyStickMoving = false;
        // Only Run falls back to Idel; any other state is kept.
        if (ObState == ObjectState.Run)
            ObState = ObjectState.Idel;
    }



    private void On_JoystickTouchUp()
    {
        IsJoyStickMoving = false;
        isJoyStick = false;
    }

    /// <summary>
    /// 生成角色
    /// </summary>
    public void Spawn(int carr, int sex, Vector3 pos)
    {
        StartCoroutine(_Spawn(carr, sex, pos));
    }

    public IEnumerator _Spawn(int carr, int sex, Vector3 pos)
    {
        yield return null;
        // An existing characterGene is reused; a new one is built only when none exists, then
        // polled each frame until isDone.
        if (characterGene == null)
        {
            characterGene = new CharacterGene(ObjectType.MajorCharacter);
            characterGene.CreateCharByJobAndSex(carr, sex, false, true);
            while (!characterGene.isDone)
            {
                yield return null;
            }
        }
        yield return null;

        isModelSpawnedOver = true;
        var _trans = characterGene.characterRoot.transform;
        GUID = BaseController.GetGUID();
        this.MainObject = this.gameObject;
        CacheTrans = this.MainObject.transform;

        CoreModel = characterGene.normalRoot;
        _trans.parent = transform;
        _trans.localPosition = Vector3.zero;
        _trans.localEulerAngles = Vector3.zero;

        // Only x and z of the converted spawn position are kept, and
        // TerrainWorldManager.RaycastPos supplies the final position from them.
        MainObject.transform.position = TerrainWorldManager.RaycastPos(new Vector3(APP.GetGamePos(pos).x, 0, APP.GetGamePos(pos).z));
        // The camera is set up after the character has been placed.
        CameraController.Instance.InitialCamerapos();
        MainObject.layer = LayerMask.NameToLayer("Player");
        NGUITools.SetChildLayer(MainObject.transform, LayerMask.NameToLayer("Player"));
        MainObject.tag = "Player";
        APP.SetChildTag(MainObject.transform, "Player");

        Rigidbody rigidBody = this.MainObject.AddComponent<Rigidbody>();
        // With all axes frozen and no gravity, physics never moves the body; position is set
        // directly by code.
        rigidBody.constraints = RigidbodyConstraints.FreezeAll;
        rigidBody.useGravity = false;
        Transform NGUI = _trans.FindChild("NGUI");
        if (NGUI != null)
        {
            NGUI.gameObject.SetActive(false);
        }

        GameObject model = characterGene.normalRoot;

        // A missing model is only logged, and setup carries on.
        if (model == null)
        {
            Debug.LogError("character model doesn't have normal component.");
        }

        IsInitial = true;

        ModelReadyInit(false, false);

        WhenSpawned();
        AnimState.PlayIdelAnim();

    }

    private void WhenSpawned()
    {
        characterGene.characterRoot.SetActive(true);
        // The position is run through RaycastPos again once the model is active.
        MainObject.transform.position = TerrainWorldManager.RaycastPos(MainObject.transform.position);
    }

    private float checknpcTimer;
    bool incity = true;

    private void Update()
    {
        if ((ObState == ObjectState.Run || ObState == ObjectState.Attack))
        {
            if (AnimState == null || (AnimState != null && !AnimState.isInShiftAttacking()))
            {
                BaseController bc = GetReadyBc();
                if (bc != null && bc.IsCompInitialed_get)
                {
                    // While running or attacking, outside a shift attack, the position is passed
                    // through RaycastPos every frame to keep it on the terrain.
                    bc.CacheTrans.position = TerrainWorldManager.RaycastPos(bc.CacheTrans.position);
                }
            }
        }
    }



    private void OnDestroy()
    {
        Joystick.onTouchStart.RemoveListener(On_JoystickStart);
        Joystick.onMoveStart.RemoveListener(On_JoystickMoveStart);
        Joystick.onMove.RemoveListener(On_JoystickMove);
        EasyTouch.On_OverUIElement -= On_TouchUI;
        EasyTouch.On_UIElementTouchUp -= On_TouchUIUp;
        Joystick.onMoveEnd.RemoveListener(On_JoystickMoveEnd);
        Joystick.onTouchUp.RemoveListener(On_JoystickTouchUp);
        _instance = null;
        // The generated character is destroyed together with this controller.
        if (characterGene != null)
        {
            characterGene.DestroyCha(true);
            characterGene = null;
        }
    }
}
