/*
 * Per-entity controller used for the player character, remote players, monsters, bosses, NPCs and
 * pets. The constructor builds a Components bundle. ModelReadyInit then runs InitialCoreModel on
 * the assigned CoreModel and adds the locomotor, mount, pet and equipment helpers. RemoveFromScene
 * ends the life of the controller by nulling its components and model references and destroying
 * the GameObject. Flags such as IsInitial, IsLeaveHide, IsDead and ObState are combined by the
 * IsValid family, which gates skill casting, hit reactions, mount display and the death fade.
 * Mounting is tracked through readyState and cacheReadyState, which GetOnMount, GetDownMount,
 * HideMount and ShowMount read and update together.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Mogo.Util;
using Nordarix;
using NL;

/// <summary>
/// MonoBehaviour attached to each spawned entity. The ObType value chooses which branches of nearly
/// every method run.
/// </summary>
public class BaseController : MonoBehaviour
{
    public const int EQP_MAX = 15;
    public CharacterGene characterGene;
    #region should be readonly,no need to change!
    /// <summary>
    /// IID is the instance id used as the key in MonsterManager.MonsterControllers, compared with
    /// PlayerManager.characterInfo.iid, and passed to PlayerManager for pets, mounts and fashion.
    /// GUID is separate and generated locally.
    /// </summary>
    public uint IID;
    public uint CID;
    public bool isTreasureBox;
    public AnimStateHelper AnimState;
    public AnimEventsController animevents;
    public GameObject MainObject;
    public GameObject CoreModel;
    public Transform CacheTrans;
    public ObjectType ObType;

    ObjectState _ObState;
    /// <summary>
    /// Assigning Idel stamps idelTime with the real time since startup, and any other state resets
    /// it to 0. So a nonzero idelTime means the entity is idle and records since when. Assigning
    /// Idel again while already idle restamps the time.
    /// </summary>
    public ObjectState ObState
    {
        get
        { return _ObState; }
        set
        {
            if (ObjectState.Idel == value)   
            {
                idelTime = Time.realtimeSinceStartup;
            }
            else
            {
                idelTime = 0;
            }
            _ObState = value;
        }
    }

    public bool isJoyStick;//是否被摇杆操纵
    #endregion

    #region readystate here
    public eReadyState readyState;     
    /// <summary>
    /// cacheReadyState holds a mount state saved while readyState is Taitan. GetOnMount refuses to
    /// mount while it records Mount or HideMount, and GetDownMount resets it to Normal after
    /// dropping that saved mount.
    /// </summary>
    public eReadyState cacheReadyState;    //保存状态
    #endregion

    #region 端游移植：为了标识是敌是友之类做的改变
    public AllianceType allianceType;    //端游移植：用以保存职业模型、怪物模型
    #endregion

    #region  组件
    public Components components;    //端游移植：更名
    #endregion

    #region 敌友显示及名字头顶血条位置
    public CacheModelInfo cacheModelInfo;
    #endregion

    #region 缓存的状态换装及名字显示状态
    public int lastEffectShaderType = -1;
    public eShaderEffectType lastShaderEffType;
    public bool CanShowName = true;             //控制是否头顶显示血条士兵ui及传送门头顶资源名字标示
    #endregion

    public int modelId;
    /// <summary>
    /// Handle into GUIManager.headsDisplay that RemoveFromScene passes to RemoveHeadInfo. It
    /// defaults to -1.
    /// </summary>
    public int mHeadInfoIndex = -1;

    public uint GUID;
    public bool is_collect;
    public float idelTime;
    public float raycastPosTime;

    /// <summary>
    /// Static counter shared by every controller. GetGUID pre-increments it, so the first id handed
    /// out is 100000001 and each constructed controller takes the next one. In the default
    /// unchecked context, uint arithmetic wraps to 0 after 4294967295.
    /// </summary>
    private static uint currentGUID = 100000000; // 0.1bh


    /// <summary>
    /// 分配一个对象批次码
    /// </summary>
    /// <returns></returns>
    public static uint GetGUID()
    {
        return ++currentGUID;
    }

    protected int _pathLen;

    /// <summary>
    /// Picks the name from the attribute record that matches ObType. Monsters and bosses prefer the
    /// server-sent showinfo and fall back to the template name. Any exception, for example a null
    /// components.attr or null components after RemoveFromScene, is caught and logged with its
    /// stack trace, and the result becomes "Unknow". Types without a case also return "Unknow".
    /// </summary>
    public string Name
    {
        get
        {
            try
            {
                switch (this.ObType)
                {
                    case ObjectType.Monster:
                    case ObjectType.Boss:
                        if (components.attr.monsterInfo.showinfo != null)
                            return components.attr.monsterInfo.showinfo.name;
                        else
                            return components.attr.monsterTemplate.name;
                    case ObjectType.MajorCharacter:
                        return components.attr.characterInfo.name;
                    case ObjectType.RemoteCharacter:
                        return components.attr.RemotePlayerInfo.name;
                    case ObjectType.Npc:
                        return components.attr.npcTemplate.name;
                    case ObjectType.Elf:
                    case ObjectType.Baobao:
                        return components.attr.elfTemplate.Name;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                DebugTrace.Log("Null from get name.\n" + e.StackTrace);
            }

            return "Unknow";
        }
    }

    //for trans use
    public int Carr
    {
        // Returns the constant 1 whatever the controller's state.
        get
        {
            return 1;     //return current playing Carr
        }
    }


    // ...AnimState ....etc  ; called in SpawnGeneralControllers
    public System.Action BcInitialReady;   //根据是否初始化模型成功来决定

    /// <summary>
    /// These flags are serialized so they appear in the Inspector. IsInitial and IsLeaveHide feed
    /// IsValid, IsValidToSee and IsInitialedAndNotHide. IsDead feeds only IsValid. IsSheildHide is
    /// tested separately by ShowMount and HandleUnderAttack.
    /// </summary>
    [SerializeField]
    protected bool IsSheildHide;
    [SerializeField]
    protected bool IsInitial;              //是否完成模版模型初始化（并不需要完成模型初始化才能进行战斗判定）
    [SerializeField]
    protected bool isModelSpawnedOver;     // 完成模型初始化
    [SerializeField]
    protected bool IsLeaveHide;
    [SerializeField]
    protected bool IsCutsceneHide;
    [SerializeField]
    protected bool IsDead = false;
    [SerializeField]
    protected bool IsRemoved = false;

    /// <summary>
    /// One-shot callback. OnDeath invokes it and then sets it to null, so a listener must register
    /// again to hear a later death.
    /// </summary>
    public System.Action DieAction;
    /// <summary>
    /// Id of the pending death-fade timer from FrameTimerHeap. OnDeath sets it, and the timer
    /// callback sets it back to 0, so a nonzero value means a fade is still scheduled.
    /// </summary>
    public uint FadeTimer = 0;
    /// <summary>
    /// Cached shadow child of CoreModel. On_Off_Shadow fills it lazily from the first child whose
    /// name contains "shadow". RemoveFromScene hands it back to the object cache and then clears
    /// it.
    /// </summary>
    public Transform shadow;
    // 泰坦阴影，对泰坦单独创建
    public Transform taitanShadow;

    /// <summary>
    /// Cached copy of cacheModelInfo.nameTrans that UpDownNameTrans moves. The field hides the
    /// inherited Component.name inside this class, so this.name here is a Transform, not the
    /// object's name string. UpNameState records whether the anchor is currently raised.
    /// </summary>
    private Transform name;
    private bool UpNameState;

    /// <summary>
    /// Runs whenever Unity instantiates the component. It takes a fresh GUID and creates the skill,
    /// health and magic helpers, each bound to this controller. Locomotor, mount, pets and
    /// equipment are added later in ModelReadyInit.
    /// </summary>
    public BaseController()
    {
        GUID = GetGUID();
        components = new Components();
        components.skillmgr = new SkillMgr(this);
        components.health = new Health(this);
        components.magic = new Magic(this);
    }

    /// <summary>
    /// Requires CoreModel to be set. Animation helpers are fetched or added only when the model has
    /// an Animator. A CacheModelInfo is added only if AnimState exists. So a model with no Animator
    /// and no prebuilt CacheModelInfo ends up with neither, and the collider setup below is
    /// skipped.
    /// </summary>
    public void InitialCoreModel()
    {
        Animator animator = CoreModel.GetComponent<Animator>();

        if (animator != null)
        {
            AnimState = CoreModel.GetComponent<AnimStateHelper>();
            if (AnimState == null) AnimState = CoreModel.AddComponent<AnimStateHelper>();

            // The helper gets both this controller and the Animator found above, so animation
            // calls made through AnimState drive this model.
            AnimState.SetController(this, animator);
            animevents = CoreModel.GetComponent<AnimEventsController>();
            if (animevents == null)
                animevents = CoreModel.AddComponent<AnimEventsController>();
            animevents.SetObjectType(this.ObType);
        }

        cacheModelInfo = CoreModel.GetComponent<CacheModelInfo>();
        if (cacheModelInfo == null && AnimState != null)
        {
            cacheModelInfo = CoreModel.AddComponent<CacheModelInfo>();
            cacheModelInfo.Init();
        }


        if (null != cacheModelInfo)
        {
            if (null != cacheModelInfo.bodyCollider)
            {
                // The body collider layer is chosen by ObType: 8 for the player character, 14 for
                // remote players, and 10 or 18 for monsters and bosses depending on is_collect.
                // Other types keep the layer set on the prefab. Only monster and boss colliders
                // are also force-enabled.
                if (ObType == ObjectType.MajorCharacter)
                {
                    cacheModelInfo.bodyCollider.gameObject.layer = 8; 
                }

                if (ObType == ObjectType.RemoteCharacter)
                {
                    cacheModelInfo.bodyCollider.gameObject.layer = 14; 
                }

                // 怪物，Boss 或是可采集物
                if (ObType == ObjectType.Monster || ObType == ObjectType.Boss)
                {
                    cacheModelInfo.bodyCollider.enabled = true;

                    if (!is_collect)
                    {
                        cacheModelInfo.bodyCollider.gameObject.layer = 10; // 不能透过技能
                    }
                    else
                    {
                        cacheModelInfo.bodyCollider.gameObject.layer = 18; // 可采集物 能透过技能
                    }
                }  
            }         
        }
    }

    /// <summary>
    /// Second setup stage, run once the model exists. It calls InitialCoreModel on every call. A
    /// locomotor is added only if none exists and the type is not Elf or Baobao, so repeated calls
    /// do not stack locomotors. Players, remote players and robots get mount and pet managers
    /// unless isTaitan. They get an EquipModelMgr only when skinnedMeshRenders is non-null.
    /// </summary>
    public void ModelReadyInit(bool robot = false, bool isTaitan = false)
    {
        InitialCoreModel();

        if (components.locomotor == null && ObType != ObjectType.Elf && ObType != ObjectType.Baobao)
        {
            components.locomotor = MainObject.AddComponent<Locomotor>();
            components.locomotor.SetEntityScript(this);
        }

        if (ObType == ObjectType.MajorCharacter || ObType == ObjectType.RemoteCharacter || robot)
        {
            if (!isTaitan)
            {
                components.mount = new Mount(this);
                components.petMgr = new PetsManager(this);

            }
            
            if (cacheModelInfo != null && cacheModelInfo.skinnedMeshRenders != null)
            {
                components.equipModelMgr = new EquipModelMgr();
                components.equipModelMgr.SetEntityScript(this);
            }
        }
        // Fires last, after the components above exist, so listeners can use the locomotor and
        // mount. The callback is not cleared, so a second ModelReadyInit invokes it again.
        if (BcInitialReady != null)
        {
            BcInitialReady();
        }
    }


    /// <summary>
    /// 是否初始化和模型生成完成
    /// </summary>
    public bool IsCompInitialed_get
    {
        // True only when template setup (IsInitial) and model spawning (isModelSpawnedOver) have
        // both finished. AddShowEquip, RemoveShowEquip, UpdateEduShow and GetReadyBc's mount
        // choice rely on it.
        get
        {
            return (IsInitial && isModelSpawnedOver);
        }
    }

    public bool isCutsceneHide()
    {
        return IsCutsceneHide;
    }

    //隐藏模型特效
    public void OnCutSceneHide(bool isHide)
    {
        if (isHide)
        {
            CoreModel.SetActive(false);
            IsCutsceneHide = true;
        }
        else
        {
            CoreModel.SetActive(true);
            IsCutsceneHide = false;
        }
    }

    public bool isDead()
    {
        return IsDead;
    }

    public void SetDeathFlag(bool flag)
    {
        IsDead = flag;
    }

    public bool isRemoved
    {
        get
        {
            return IsRemoved;
        }
    }

    /// <summary>
    /// Alive and present means all of the following: not in the Death state, template initialized,
    /// not left the scene, and the death flag clear. OnDeath sets both ObState and IsDead, and
    /// BaseRelive clears both, but either one alone makes the controller invalid.
    /// </summary>
    public bool IsValid()
    {
        return ((ObState != ObjectState.Death) && IsInitial && (!IsLeaveHide) && IsDead == false);
    }

    /// <summary>
    /// Differs from IsValid only by ignoring IsDead. A controller whose death flag is set while
    /// ObState is not Death still counts as visible.
    /// </summary>
    public bool IsValidToSee()
    {
        return ((ObState != ObjectState.Death) && IsInitial && (!IsLeaveHide));
    }

    public bool IsInitialedAndNotHide()
    {
        return (IsInitial && (!IsLeaveHide));
    }

    public bool IsShield()
    {
        return IsSheildHide;
    }

    public bool IsLeave()
    {
        return IsLeaveHide;
    }

    /// <summary>
    /// Returns true only at full health and outside the Attack and Death states. Missing components
    /// or health count as not showable.
    /// </summary>
    public bool BossCanShow()
    {
        if (components == null)
        {
            return false;
        }

        if (components.health == null)
        {
            return false;
        }

        if (components.health.isFullBlood() == false)
        {
            return false;
        }

        if (ObState == ObjectState.Attack || ObState == ObjectState.Death)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Checks run in this order: validity, jumping, hugging an NPC, the global PvP ready countdown,
    /// then the server state bitmask. IsValid passing implies IsInitial, so components.attr is
    /// expected to be set by the bitmask test.
    /// </summary>
    public bool CanCastSkill()
    {
        if (IsValid() == false)
        {
            return false;
        }

        if (ObState == ObjectState.Jump)
        {
            return false;
        }

        if (readyState == eReadyState.HugNpc)
        {
            return false;
        }

        if (PvpGuide.InPvpReadyTime)
        {
            return false;
        }
        // The mask test blocks casting only when every bit of PST_CANT_ATTACK is present in
        // _StateEffectmark. A partial overlap still allows casting.
        if ((components.attr.mBaseAttrib._StateEffectmark & Const.PST_CANT_ATTACK) == Const.PST_CANT_ATTACK)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Monsters and bosses are enemies unless marked FriendMonster, whoever asks. Remote players
    /// are enemies only when the caller is the player character and the target is EnemyCharacter.
    /// NPCs, pets, and remote players seen from any non-player controller are never enemies, so the
    /// relation is not symmetric.
    /// </summary>
    public bool isEnemy(BaseController target)
    {
        if (target.ObType == ObjectType.Boss ||
            target.ObType == ObjectType.Monster)        //敌方怪物大哥哇
        {        
            if (target.allianceType == AllianceType.FriendMonster)
                return false;
            else
                return true;
        }

        if (this.ObType == ObjectType.MajorCharacter && //我方自己哇
            target.ObType == ObjectType.RemoteCharacter && //打的是玩家哇
            target.allianceType == AllianceType.EnemyCharacter)
        {  //可战斗玩家，比如阵营战的状态，是敌人
            return true;
        }
        return false;
    }

    /// <summary>
    /// isIncludeSefl makes any MajorCharacter target count as a friend; it tests the target's type,
    /// not whether target is this controller. Bosses are never friends here. isEnemy also treats a
    /// FriendMonster boss as not an enemy, so such a boss is neither.
    /// </summary>
    public bool isFriend(BaseController target, bool isIncludeSefl)
    {
        if (isIncludeSefl && target.ObType == ObjectType.MajorCharacter)
        {
            return true;
        }

        if (target.ObType == ObjectType.RemoteCharacter)
        {
            if (target.allianceType == AllianceType.FriendCharacter ||
                target.allianceType == AllianceType.TeammateCharacter)    // 友方玩家大哥哇
            {
                return true;
            }
        }
        else if (target.ObType == ObjectType.Monster)
        {
            if (target.allianceType == AllianceType.FriendMonster)      //友方怪物大哥哇
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 主角，不会离开
    /// 只有怪物和Boss是才有此方法
    /// </summary>
    public void LeaveHide()
    {
        if (ObType == ObjectType.MajorCharacter)
        {
            Debug.LogError("major can not leave");
            return;
        }

        if (ObType == ObjectType.Monster || ObType == ObjectType.Boss)
        {
            #region 主地图摄像机显隐
            // For a monster or boss found in MonsterManager by IID whose model is flagged by
            // OwnCameraMon, this turns off the "xiangji" and "showeffect" children that
            // BossShowBornEffect switches on. They then start off if the controller is shown
            // again.
            if (MonsterManager.Instance != null &&
                MonsterManager.Instance.MonsterControllers.ContainsKey(this.IID) == true)
            {
                MonsterController monsterControl = MonsterManager.Instance.MonsterControllers[this.IID];
                if (monsterControl != null && MonsterManager.Instance.OwnCameraMon(monsterControl.modelId))
                {
                    if (monsterControl != null && monsterControl.CoreModel != null)
                    {
                        Transform cameraTransform = monsterControl.CoreModel.transform.FindChild("xiangji");      //休闲会把摄像机回归
                        if (cameraTransform != null && cameraTransform.gameObject.activeSelf == true)
                        {
                            cameraTransform.gameObject.SetActive(false);
                        }

                        Transform effectTransform = monsterControl.CoreModel.transform.FindChild("showeffect");      //休闲会把摄像机回归
                        if (effectTransform != null && effectTransform.gameObject.activeSelf == true)
                        {
                            effectTransform.gameObject.SetActive(false);
                        }
                    }
                }
            }
            #endregion
        }

        //头顶血条护盾状态和人气关系
        OnShieldStateExit();

        // OnShieldStateExit has just reactivated CoreModel and cleared the shield flag. MainObject
        // is now deactivated, and IsLeaveHide is set only when MainObject exists.
        if (MainObject != null)
        {
            MainObject.SetActive(false);     //直接离开场景
            IsLeaveHide = true;
        }

        IsCutsceneHide = false;

        if (ObType == ObjectType.Boss)
        {
            CanShowName = false;

            // The boss health bar is cleared only if it currently shows this boss, so leaving does
            // not remove another boss's bar.
            if (Health.CurrentBossBloodGuid == this.GUID)
            {
                Health.UpdateBossBlood(GUID, true, null, null, 0, 0, 0, 0);
            }
        }

        if(ObType == ObjectType.Monster)
        {
            CanShowName = false;
        }

        if (HeadTextEffectManager.Instance != null)
        {
            HeadTextEffectManager.Instance.SetHpShowState(GUID, false);
        }
        // Tells GameManager to refresh its player count after this visibility change. LeaveHide,
        // EnterShow, WhenReSpawn and RemoveFromScene's callers depend on it staying current.
        RefreshShiedShow();
    }


    /// <summary>
    /// 默认离开场景的控制器，重新显示出来
    /// 主地图生成循环使用的怪物可以复用
    /// </summary>
    /// <param name="posX"></param>
    /// <param name="posY"></param>
    public void EnterShow(uint posX, uint posY)
    {
        if (MainObject != null)
        {
            IsLeaveHide = false;
            IsCutsceneHide = false;

            BaseRelive();
            // The current y is multiplied by 100 so that all three axes reach APP.GetGamePos on
            // the same scale as posX and posY. This is the same x100 scale that SendStopMsg uses
            // when sending positions.
            MainObject.transform.position = APP.GetGamePos(new Vector3(posX, MainObject.transform.position.y * 100, posY));
            if (ObType == ObjectType.Monster ||
                ObType == ObjectType.Boss)
            {
                // The fade-in starts before MainObject is reactivated.
                ShaderEfectManagerN.PlayMonsterFadeShaderEffect(this,  eShaderEffectType.MonsterFadeIn, null);
            }

            MainObject.SetActive(true);
            RefreshShiedShow();
        }
    }

    /// <summary>
    /// Only a positive playBornAnim locks the camera onto the model id mid. The value itself is
    /// passed through to LockBoss.
    /// </summary>
    public void OnBorn(int playBornAnim, uint mid)
    {
        if (playBornAnim > 0)
        {
            if (CameraController.Instance != null)
            {
                CameraController.Instance.LockBoss(mid, playBornAnim,null,true);
            }
        }
    }

    /// <summary>
    /// Switches on the "xiangji" and "showeffect" children when they exist and then plays the boss
    /// intro on AnimState. Missing children are skipped.
    /// </summary>
    public void BossShowBornEffect()
    {
        if (CoreModel == null)
        {
            return;
        }
        Transform cameraTransform = CoreModel.transform.FindChild("xiangji");           //跟随摄像机
        if (cameraTransform != null)
        {
            cameraTransform.gameObject.SetActive(true);
        }

        Transform effectTransform = CoreModel.transform.FindChild("showeffect");      //出场特效
        if (effectTransform != null)
        {
            effectTransform.gameObject.SetActive(true);
        }

        if (this.AnimState != null)
        {
            this.AnimState.BossShow();
        }
    }

    /// <summary>
    /// base死亡，播放死亡动画，通知模型怪物层面死亡
    /// </summary>
    /// <param name="type">死亡方式！命中受击默认为1,如果个性需求则通过type区分，提高效率或者增加趣味！</param>
    /// <param name="type">死亡方式！ 2 为击飞，3为怪物受击死亡默认前挺动作为3！</param>
    /// <param name="from">杀死你的人</param>
    public void OnDeath(int type = 1, float delayTime = 1f, BaseController from = null)
    {
        if (this.ObType == ObjectType.MajorCharacter || this.ObType == ObjectType.RemoteCharacter)
        {
            if (readyState == eReadyState.Mount)
            {
                HideMount();
            }
        }

        IsSheildHide = false;

        ObState = ObjectState.Death;
        SetDeathFlag(true);

        if (AnimState == null) { Debug.LogError(" animstate is null  "); return; }
        RemoveAllState(true);

        if (ObType == ObjectType.Monster)
        {
            // Monsters choose their animation by type: 2 plays action 42, 3 plays action 40 plus a
            // death slide, and anything else plays 40. Every non-monster plays 40.
            if (type == 2)
            {
                AnimState.SetAction(42);
            }
            else if (type == 3)
            {
                AnimState.SetAction(40);
                Vector3 targetPos;
                if (from != null && from.CacheTrans != null)
                {
                    // The slide target is 2 to 2.5 units beyond the victim, away from the killer.
                    // Example: killer at (0,0,0), victim at (3,0,4), roll 2. The direction is
                    // (0.6,0,0.8), giving a target of (4.2,0,5.6). Without a killer, the victim
                    // slides backwards along its own forward axis.
                    targetPos = (CacheTrans.position - from.CacheTrans.position).normalized * UnityEngine.Random.Range(2f, 2.5f)+ CacheTrans.position;

                }else
                {
                    targetPos = CacheTrans.position - CacheTrans.forward * UnityEngine.Random.Range(2f, 2.5f);
                }
                if (AnimState != null)
                {
                    // The body slides to the computed target over 0.3, the value passed to
                    // StartShiftDie.
                    AnimState.StartShiftDie(targetPos, 0.3f);
                }
            }
            else
            {
                AnimState.SetAction(40);
            }
        }
        else
        {
            AnimState.SetAction(40);
        }

        //自机攻击特效
        if (from != null && from.ObType == ObjectType.MajorCharacter && modelId != 0)
        {
            PlayDieEffect(modelId);
        }

        if (DieAction != null) 
        {
            DieAction();
            DieAction = null;
        }

        #region 地图死亡特效
        if (ObType == ObjectType.Monster || ObType == ObjectType.Boss)
        {
            // If the dying monster is the player's current selection, the selection is dropped.
            if (PlayerManager.Instance.SelectRootGuid == GUID)
            {
                PlayerManager.Instance.RemoveSelectRoot();
            }

            if (HeadTextEffectManager.Instance != null)
            {
                HeadTextEffectManager.Instance.SetHpShowState(GUID, false);
            }

            On_Off_Shadow(false);

             // fadetime is in milliseconds: the default delayTime of 1 gives 1000. A positive
             // per-model value from config replaces it and is used unchanged.
             System.UInt32 fadetime = (uint)(delayTime * 1000);

            if (modelId != 0)
            {
                float m_fadetime = CfgDatabase.clientGeneralConfig.GetModelDieFadetm(modelId);
                if (m_fadetime > 0)
                {
                    fadetime = CfgDatabase.clientGeneralConfig.GetModelDieFadetm(modelId);
                }
            }

            // When the timer fires, the model fades out and MainObject is deactivated, but only if
            // the controller is still invalid. A revive within the window makes IsValid true and
            // skips the fade. The inner MainObject check covers removal during the fade, since
            // RemoveFromScene nulls MainObject.
            FadeTimer = FrameTimerHeap.AddTimer(fadetime, 0, () =>
                {
                    if (MainObject != null && !IsValid())
                    {
                        ShaderEfectManagerN.PlayMonsterFadeShaderEffect(this, eShaderEffectType.MonsterFadeOff, delegate
                        {
                            if (MainObject != null)
                            {
                                MainObject.SetActive(false);
                            }
                        });
                    }
                    FadeTimer = 0;
                });

            if (ObType == ObjectType.Boss)
            {
                // Boss deaths trigger the slow-motion effect only on maps that IsCurmapCutSceneMap
                // reports as cutscene maps.
                if (SlowPlay.instance != null
                    && MapManager.Instance.IsCurmapCutSceneMap(false))
                {
                    SlowPlay.instance.bossDie();
                }
            }
        }
        #endregion


        string killerName = string.Empty;

        if (from != null)
        {
            killerName = from.Name;
        }

        // The player's death UI depends on context. With no level config, the player gets a death
        // tip unless auto respawn takes over; its first callback sends SendRespawnMessage(1, 1)
        // and the second (0, 0). Inside a level, die_out > 0 shows the PvP fail panel. A travel
        // script opens the next-area panel. Otherwise the same respawn tip applies.
        if (ObType == ObjectType.MajorCharacter)
        {
            if (PlayController.Instance != null)
            {
                var currLvl = GameDataManager.levelData.get_curr_lvl_conf();

                    if (currLvl == null)
                    {
                        //死亡提示复活
                        if (!_doAutoRespawn())
                        {
                            UIToolTipManager.Instance.ShowDeathTip(killerName, () => { PlayController.Instance.SendRespawnMessage(1, 1); }, () => { PlayController.Instance.SendRespawnMessage(0, 0); });
                        }
                    }
                        //关卡死亡提示
                    else
                    {
                        //pvp/pvpfight es/yszb/yszbmuti
                        if (currLvl.die_out > 0)
                        {
                            GUIManager.CopyEndPanel.SetLeveTpid(currLvl.tpid);
                            GUIManager.CopyEndPanel.ShowPad(true, (int)CopyEndOpType.PvpFail);
                        } //pve一命闯关
                        else if (GameDataManager.levelData.in_travel_script())
                        {
                            GUIManager.CopyEndPanel.ShowPad(true, (int)CopyEndOpType.NextArea);
                        } 
                        else if (!_doAutoRespawn())
                        { 
                            UIToolTipManager.Instance.ShowDeathTip(killerName,
                            () =>
                            {
                                PlayController.Instance.SendRespawnMessage(1, 1);
                            }, // 关键字 提示
                            () =>
                            {
                                PlayController.Instance.SendRespawnMessage(0, 0);
                            } );
                        }
                    }
                }

            }

    }

    /// <summary>
    /// Needs the autoRespawn setting and a bag item of the template configured for the "live"
    /// feature. With both, a respawn request is scheduled 1600 ms later and true suppresses the
    /// death tip. Without the item, the AI manager is stopped and false lets the caller show the
    /// tip.
    /// </summary>
    private bool _doAutoRespawn()
    {
        if (GameDataManager.systemData != null &&
            GameDataManager.systemData._autoData != null &&
            GameDataManager.systemData._autoData["autoRespawn"]._bool)
        {
            uint itemId = CfgDatabase.clientGeneralConfig.get_itemId_byFeatures("live");

            BagItem baoXiang = PlayerManager.bagPacks.GetItemDataBytpid(itemId);
            if (baoXiang != null && baoXiang.info.tpid != 0)
            {
                APP.Instance.timer.doOnce(1600, delegate() { PlayController.Instance.SendRespawnMessage(1, 1); }, true);
                return true;
            }
            else
            {
                //自动复活已导致脱机，停止时再导致脱机
                components.aiMgr.stop();
            }
        }

        return false;
    }

    /// <summary>
    /// 怪物死亡之后的回收环节，通知模型怪物层面负责remove！
    /// </summary>
    public void RemoveFromScene()
    {
        if ( ObType == ObjectType.MajorCharacter)   //不删除主角
        {
            return;
        }

        IsRemoved = true;

        ///----------------- 头顶信息移除
        if (GUIManager.headsDisplay != null)
        {
            // The HeadTextEffectManager entry and the minimap icon are removed only inside this
            // check, so they stay if headsDisplay is null.
            GUIManager.headsDisplay.RemoveHeadInfo(mHeadInfoIndex);
            HeadTextEffectManager.Instance.RemoveParticipant(this.GUID);
            if (MiniMap.instance != null) MiniMap.instance.RemoveIcon((int)IID);  
        }


        //---------------------- 清除目标
        if (GUIManager.TradPanel != null &&
            GUIManager.MainGUIPanel != null)
        {
            // A remote player that is the current trade-panel choice has its head panel closed and
            // the selection removed.
            if (ObType == ObjectType.RemoteCharacter &&
                GUID == GUIManager.TradPanel.currentChoseGUID)
            {
                GUIManager.MainGUIPanel.ShowOtherPlayerHead(false, null);
                PlayerManager.Instance.RemoveSelectRoot(1);
            }
        }

        //------------------ 移除BOSS血条
        if (ObType == ObjectType.Boss && Health.IsBossBloodShow)
        {
            if (Health.CurrentBossBloodGuid == this.GUID)
            {
                Health.UpdateBossBlood(GUID, true, null, null, 0, 0, 0, 0);        //boss 的删除统一放到血条里面处理效果
            }
        }

        //------------- 阴影回收
        if (CoreModel != null)
        {
            // The shadow goes back to the particle cache. If DeSpawnGameobject does not accept it,
            // it is put into a "shadow" pool instead. Without a cached shadow, the first child
            // whose name contains "shadow" is recycled the same way, and the loop stops after it.
            if (shadow != null)
            {
                if (!GameManager.objectCacheMgr.DeSpawnGameobject(CacheType.ResName_Particle,shadow.gameObject))
                {
                    GameManager.objectCacheMgr.CacheExsistGOToCachePool(20, 0, "shadow", shadow.gameObject, true, true);
                }
            }
            else
            {
                for (int i = 0, max = CoreModel.transform.childCount; i < max; i++)
                {
                    var child = CoreModel.transform.GetChild(i);
                    if (child.name.Contains("shadow"))
                    {
                        if (!GameManager.objectCacheMgr.DeSpawnGameobject(CacheType.ResName_Particle, child.gameObject))
                        {
                            GameManager.objectCacheMgr.CacheExsistGOToCachePool(20, 0, "shadow", child.gameObject, true, true);
                        }
                        break;
                    }
                }
            }

        }
        shadow = null;

        //---------------- 删除对象上所有组件脚本，清除引用
        IsInitial = false;
        // With IsInitial cleared earlier and IsLeaveHide now set, IsValid, IsValidToSee and
        // IsInitialedAndNotHide all return false from here on. A death fade timer that fires later
        // therefore sees an invalid controller and a null MainObject.
        IsLeaveHide = true;

        IsCutsceneHide = false;

        CoreModel = null;
        CacheTrans = null;
        MainObject = null;     //这里已经删除掉了

        if (components != null)
        {
            // Locomotor and AI manager are components and are destroyed. The mount instance is
            // told to leave, and pets are force-removed and destroyed before their references are
            // dropped.
            Component.Destroy(components.locomotor);
            components.locomotor = null;
            components.attr = null;
            components.health = null;
            components.magic = null;
            components.skillmgr = null;
            if(components.mount != null && components.mount.mountInst != null)
                components.mount.mountInst.OnLeave();
            if (components.petMgr != null)
            {
                if (components.petMgr != null) components.petMgr.ForceRemovePets(true, true);
                components.petMgr.Destroy();
            }
            components.mount = null;
            components.petMgr = null;
            if (components.equipModelMgr != null)
            {
                components.equipModelMgr.Destroy();
            }
            components.equipModelMgr = null;
            if (components.aiMgr != null)
                Component.Destroy(components.aiMgr);
            components.aiMgr = null;
            components.master = null;
            cacheModelInfo = null;
            components = null;
        }

        if (AnimState != null)
        {
            AnimState.ClearController();
        }
        AnimState = null;
        animevents = null;

        // The character gene is destroyed only when the model had finished spawning.
        // isModelSpawnedOver is then reset.
        if (isModelSpawnedOver)
        {
            if (characterGene != null)
            {
                characterGene.DestroyCha(false);
            }
            characterGene = null;

            isModelSpawnedOver = false;
        }

        if (gameObject != null)
        {
            // Unity completes the destruction at the end of the frame, so code still running this
            // frame can touch the now-nulled fields.
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// 重生，播放重生动画，通知模型层面怪物开始活跃
    /// 对象从 HideForDead中状态进行变化，无须清除特性相关！
    /// </summary>
    /// <param name="pr"></param>
    public void WhenReSpawn(PlayerRespawnInfo pr)
    {
        BaseRelive();

        if (GetReadyBc() != null)
        {
            GetReadyBc().CacheTrans.position = TerrainWorldManager.RaycastPos(APP.GetGamePos(new Vector3(pr.x, 20, pr.y)));
        }

        if (components.health != null)
        {
            components.health.currenthp =(int)pr.hp;
        }

        if (ObType == ObjectType.MajorCharacter)
        {
            PlayerManager.characterInfo.hp = (int)pr.hp;
            // A shield value at or below -9999999 leaves the player's current shield unchanged.
            if (pr.shield > -9999999)
            {
                PlayerManager.characterInfo.shield = (uint)pr.shield;
            }

            if (GUIManager.MainGUIPanel != null)
            {
                GUIManager.MainGUIPanel.UpdateRoleValue();
            }

            if (CameraController.Instance != null)
            {
                CameraController.Instance.ChangeLockSightBackInnoTime();
            }

            if (WorldManager.Instance != null)
            {
                WorldManager.Instance.ShowJoyStick(true, true);
            }
        }
        RefreshShiedShow();
    }


    /// <summary>
    /// Setting Idel restamps idelTime, AnimState resets its animation, and the death flag is
    /// cleared last. Afterwards IsValid depends only on IsInitial and IsLeaveHide.
    /// </summary>
    public void BaseRelive()
    {
        ObState = ObjectState.Idel;

        if (AnimState != null)
        {
            AnimState.OnRelive();
        }

        SetDeathFlag(false);
    }

    /// <summary>
    /// 中断-受击，用以补丁处理非硬直环节做的中断
    /// </summary>
    public void InterruptSkillEffect()
    {
        if (!AnimState.IsInAttacking())
        {
            GameManager.particle.ClearSkillEffect(this);
        }
    }

    /// <summary>
    /// ai移动停下来的时候发出请求以停下！
    /// </summary>
    public void SendStopMsg(Vector3 stoppos)
    {
        NetSocket.Request.c2s_stop s = new NetSocket.Request.c2s_stop();
        s.x =(uint)(stoppos.x * 100);
        s.y =(uint)(stoppos.z * 100);
        s.face = 2;
        s.tm = (uint)NetSocket.Connection.cur_server_ms_tm;
        NetworkManager.ClientHandle.Send(s);
    }

    /// <summary>
    /// Coupling with skillmgr.cs
    /// 20%几率命中受击！ 需要判定是否播放技能指令！
    /// </summary>
    public void HandleUnderAttack()
    {
        if (!IsValid() || IsShield())
            return;

        if (ObType == ObjectType.MajorCharacter ||
            ObType == ObjectType.RemoteCharacter)
        {
            if (readyState == eReadyState.Mount) HideMount();

            float rdm = UnityEngine.Random.value;
            // Random.value lies in [0,1], so any roll above 0.2 returns: about 80% of hits show no
            // flinch.
            if (rdm > 0.2f)
            {
                return;
            }

            if (AnimState == null)
            {
                return;
            }
            // The flinch is skipped while attacking or running. Only the player character also
            // gets the hit shader.
            if (AnimState.IsInAttacking() || ObState == ObjectState.Run)
            {
                return;
            }

            if (AnimState != null && IsValid())
            {
                AnimState.PlayHittedSkill(Vector3.zero, Vector3.zero, 0, false);
            }

            if (this.ObType == ObjectType.MajorCharacter)
            {
                ShaderEffectManager.PlayerHitEffect(this);
            }

        }
    }

    /// <summary>
    /// When no child name contains "shadow", nothing changes, and the next call searches again.
    /// </summary>
    public void On_Off_Shadow(bool flag)
    {
        if (CoreModel != null)
        {
            if (shadow != null)
            {
                shadow.gameObject.SetActive(flag);
            }
            else
            {
                for (int i = 0, max = CoreModel.transform.childCount; i < max; i++)
                {
                    var child = CoreModel.transform.GetChild(i);
                    if (child.name.Contains("shadow"))
                    {
                        shadow = child;
                        shadow.gameObject.SetActive(flag);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 播放技能命中效果
    /// </summary>
    /// <param name="skillid"></param>
    public void PlayHitSkillEffect(int skillid)
    {
        SkillTemplate sd = SystemManager.database.GetSkill(skillid);
        if (sd != null)
        {
            Skill skill = SystemManager.database.GetSkillEff(sd.resourceId);

            if (skill != null)
            {
                SkillManager.PlayBCHittedEffect(this, skill);

                if (this.ObType == ObjectType.Monster || this.ObType == ObjectType.Boss)
                {
                    ShaderEfectManagerN.PlayMonsterHitEffect(this);
                }
            }
        }
    }

    /// <summary>
    /// 播放死亡效果
    /// </summary>
    /// <param name="modelid">Obcontroller中的modelid</param>
    public void PlayDieEffect(int modelid)
    {
        // A value of 0 means no die effect is configured for this model.
        int dieeffect = CfgDatabase.clientGeneralConfig.GetModelDieffect(modelid);
        if (dieeffect == 0)
        {
            return;
        }

        var skill = SystemManager.database.GetSkillEff(dieeffect);
        if (skill != null)
        {
            SkillManager.PlayBCDieEffect(this, skill);
        }
    }

    public void AddStates(List<msg_state_par> states)
    {
        // States arriving after death are ignored until BaseRelive clears IsDead.
        if (IsDead) return;
        if (components != null &&
            components.attr != null &&
            components.attr.mBaseAttrib != null)
        {
            components.attr.mBaseAttrib.AddStates(states);
        }
    }

    /// <summary>
    /// Collects the ids to drop, skipping ids 201 and 202, ids with no state or bless config, and,
    /// when keep_die is set, ids whose config has die_keep equal to 1. Example: states 5, 201 and
    /// 7, where 7 has die_keep 1, with keep_die true. Only 5 is passed to RemoveStates.
    /// </summary>
    public void RemoveAllState(bool keep_die)
    {
        if (components == null ||
            components.attr == null ||
            components.attr.mBaseAttrib == null)
        {
            return;
        }
        List<uint> ids = new List<uint>();
        for (int i = 0; i < components.attr.mBaseAttrib._selfStates.Count; i++)
        {
            msg_state_par sp = components.attr.mBaseAttrib._selfStates[i];
            if (sp.id == 201 || sp.id == 202)
            {
                continue;
            }
            cfg_var_base var = CfgDatabase.svrSkillConfig.get_state_desc((int)sp.id);
            if (var == null)
            {
                var = CfgDatabase.svrSkillConfig.get_bless_data((int)sp.id);
            }

            if (var == null)
            {
                continue;         
            }

            if (keep_die && var.ContainsKey("die_keep") && var.GetInt("die_keep")==1)
            {
                continue;
            }

            ids.Add(sp.id);
        }

        RemoveStates(ids);
    }

    public void StopAllStateEff(uint iid)
    {
        if (components != null &&
            components.attr != null &&
            components.attr.mBaseAttrib != null)
        {
            components.attr.mBaseAttrib.StopAllStateEff(iid);
        }
    }

    public void RecreateAllStateEff()
    {
        if (components != null &&
            components.attr != null &&
            components.attr.mBaseAttrib != null)
        {
            components.attr.mBaseAttrib.RecreateAllStateEff();
        }
    }

    public void RemoveStates(List<uint> ids)
    {
        bool isImmue = false;
        // isImmue is true only for the player character and is forwarded to
        // mBaseAttrib.RemoveStates.
        if (ObType == ObjectType.MajorCharacter)
        {
            isImmue = true;
        }

        if (components != null &&
            components.attr != null &&
            components.attr.mBaseAttrib != null)
        {
            components.attr.mBaseAttrib.RemoveStates(ids, isImmue);
        }
    }

    /// <summary>
    /// For each state more than 500 behind the server time, adds the lag, capped at 500, to
    /// sp.start_tm. Example: a lag of 1800 adds 500. Units follow
    /// NetSocket.Connection.cur_server_tm.
    /// </summary>
    public void UpdateStates()
    {
        if (components != null &&
            components.attr != null &&
            components.attr.mBaseAttrib != null)
        {
            for (int i = 0; i < components.attr.mBaseAttrib._selfStates.Count; i++)
            {
                long cur_tm = NetSocket.Connection.cur_server_tm;
                long interval_tm = cur_tm - components.attr.mBaseAttrib._selfStates[i].start_tm;
                msg_state_par sp = components.attr.mBaseAttrib._selfStates[i];
                if (interval_tm > 500)
                {
                    if (interval_tm > 500)
                    {
                        interval_tm = 500;
                    }
                    sp.start_tm += (int)interval_tm;
                }
            }
        }
    }

    /// <summary>
    /// Returns false when attributes are missing; otherwise it reports mBaseAttrib's answer.
    /// </summary>
    public bool IsMvaction()
    {
        if (components == null ||
            components.attr == null ||
            components.attr.mBaseAttrib == null)
        {
            return false;
        }

        return components.attr.mBaseAttrib.IsMvaction();
    }

    /// <summary>
    /// Returns an empty string when attributes are missing.
    /// </summary>
    public string GetStateMvaction()
    {
        if (components == null ||
            components.attr == null ||
            components.attr.mBaseAttrib == null)
        {
            return string.Empty;
        }

        return components.attr.mBaseAttrib.GetStateMvaction();
    }

    /// <summary>
    /// The item's equipment position routes it: 12 to the baobao, 13 to the follow pet, 10 to
    /// mounting, and anything else to equipment models. An active edu override of the same kind
    /// blocks the item. Monsters and bosses never mount.
    /// </summary>
    public void AddShowEquip(uint tpid, bool isFashion = false, int fashioPos = -1,uint avatar_id = 0)
    {
        var content = CfgDatabase.svrItemConfig.getEqpPosByTpid(tpid);
        if (IsCompInitialed_get == false)
        {
            return;
        }

        BaseAttrInfo mBaseAttrib = components.attr.mBaseAttrib;
        switch (content)
        {
            case 12:
                if (mBaseAttrib.edu_baobao != null && mBaseAttrib.edu_baobao.is_active)  return;
                if (this.IID == PlayerManager.characterInfo.iid) 
                { 
                    PlayerManager.characterInfo.SetPandaState(true, tpid); 
                    PlayerManager.characterInfo.BaoBao_id = (int)tpid;
                }
                PlayerManager.Instance.ChangeBaoBao(this.IID, true, tpid);
                break;
            case 13:
                if (mBaseAttrib.edu_pet != null && mBaseAttrib.edu_pet.is_active) return;
                PlayerManager.Instance.ChangeFollowPet(this.IID, true, tpid);
                break;
            case 10:
                if (ObType == ObjectType.Monster || ObType == ObjectType.Boss)
                {
                    return;
                }

                if (mBaseAttrib.edu_monster != null && mBaseAttrib.edu_monster.is_active)
                {
                    return;
                }

                // A positive avatar_id takes precedence over the ride model configured for tpid.
                if(avatar_id > 0)
                {
                    GetOnMount((int)avatar_id);
                }else
                {
                    int modelid = CfgDatabase.clientGeneralConfig.GetRideObj((int)tpid);
                    if (modelid > 0)
                    {
                        GetOnMount(modelid);
                    }
                }
                break;
            default:
                if (components == null ||
                    components.equipModelMgr == null)
                {
                    return;
                }

                // These are separate ifs, so one call can fill more than one slot. For example,
                // content 3 with fashioPos 6 calls AddWeaponWing and then AddCloth. A break here
                // leaves the whole switch and skips the later slots.
                if (content == 6 || fashioPos == 6)
                {
                    if (mBaseAttrib.edu_weapon != null && mBaseAttrib.edu_weapon.is_active)
                    {
                        if (!isFashion && fashioPos == -1)
                        {
                            break;
                        }
                    }
                    components.equipModelMgr.AddWeaponWing(tpid, isFashion, fashioPos);
                }

                if (content == 3 || fashioPos == 3)
                {
                    if (mBaseAttrib.edu_equip != null && mBaseAttrib.edu_equip.is_active)
                    {
                        if (!isFashion && fashioPos == -1)
                        {
                            break;
                        }
                    }
                    components.equipModelMgr.AddCloth(tpid, isFashion, fashioPos);
                }

                if (content == 11 || fashioPos == 11)
                {
                    if (mBaseAttrib.edu_wing != null && mBaseAttrib.edu_wing.is_active)
                    {
                        if (!isFashion && fashioPos == -1)
                        {
                            break;
                        }
                    }
                    components.equipModelMgr.AddWeaponWing(tpid, isFashion, fashioPos);
                }
                break;
        }
    }

    /// <summary>
    /// Reverses AddShowEquip for the same positions. Baobao removal also zeroes
    /// characterInfo.BaoBao_id, silences the elf and refreshes the bag panel. The six listed
    /// template ids additionally reset S_exp.
    /// </summary>
    public void RemoveShowEquip(uint tpid,int fashioPos = -1,uint avatarId = 0)
    {
        var content = CfgDatabase.svrItemConfig.getEqpPosByTpid(tpid);
        if (IsCompInitialed_get == false)
        {
            return;
        }

        BaseAttrInfo mBaseAttrib = components.attr.mBaseAttrib;
        switch (content)
        {
            case 12:
                if (mBaseAttrib.edu_baobao != null && mBaseAttrib.edu_baobao.is_active) return;
                if (this.IID == PlayerManager.characterInfo.iid) { PlayerManager.characterInfo.SetPandaState(false, tpid); }
                PlayerManager.Instance.ChangeBaoBao(this.IID, false, tpid);
                PlayerManager.characterInfo.BaoBao_id = 0;
                GUIManager.headsDisplay.ElfSpeak(this, false);
                GUIManager.BagPanel.AddModeToPanelBaobao();
                if (tpid == 44651 || tpid == 44652 || tpid == 44653 || tpid == 44655 || tpid == 44656 || tpid == 44650)
                {
                    UIToolTipManager.Instance.S_exp = 0;
                }
                break;
            case 13:
                if (mBaseAttrib.edu_pet != null && mBaseAttrib.edu_pet.is_active) return;
                PlayerManager.Instance.ChangeFollowPet(this.IID, false, tpid);
                break;
            case 10:
                // With an active edu mount, the first edu avatar is reapplied as the rider instead
                // of dismounting. Otherwise the controller dismounts only if tpid maps to a ride
                // model.
                if (mBaseAttrib.edu_monster != null && mBaseAttrib.edu_monster.is_active)
                {
                    var bb = GetEduAvaConfig(mBaseAttrib.edu_monster.id, mBaseAttrib.edu_monster.line);
                    if (bb != null && bb.Count > 0)
                    {
                        PlayerManager.Instance.UpEduRider(IID, true, (uint)bb[0].id);
                    }
                }
                else
                {
                    int modelid = CfgDatabase.clientGeneralConfig.GetRideObj((int)tpid);
                    if (modelid > 0)
                    {
                        GetDownMount();
                    }
                }
                break;
            default:
                if (components == null || components.equipModelMgr == null)
                {
                    return;
                }
                components.equipModelMgr.RemoveWeaponAndCloth(tpid, fashioPos);

                // RefreshEquips runs only when a fashion slot was given.
                if (fashioPos != -1)
                {
                    components.equipModelMgr.RefreshEquips();
                }
                break;
        }
    }

    /// <summary>
    /// Forwards to the equipment manager and does nothing when it is absent;
    /// RemoveWingOrMaigcWeapon below follows the same rule.
    /// </summary>
    public void AddWingOrMaigcWeapon(int avaid)
    {
        if (components == null ||
            components.equipModelMgr == null)
        {
            return;
        }
        components.equipModelMgr.AddWingOrMaigcWeapon(avaid);
    }

    public void RemoveWingOrMaigcWeapon(int avaid)
    {
        if (components == null ||
            components.equipModelMgr == null)
        {
            return;
        }
        components.equipModelMgr.RemoveWingAndMagicWeapon(avaid);
    }

    /// <summary>
    /// Every show, hide or respawn path in this class calls this to refresh GameManager's player
    /// count with false.
    /// </summary>
    public void RefreshShiedShow()
    {
        GameManager.Instance.RefreshPlayerNum(false);
    }

    /// <summary>
    /// Shield hiding deactivates only CoreModel. Remote players also hide a ridden mount, drop the
    /// idle timer and hide their pets. It always returns true.
    /// </summary>
    public virtual bool OnShiedStateEnter()
    {
        IsSheildHide = true;
        if (CoreModel != null && CoreModel.activeSelf)
        {
            CoreModel.SetActive(false);
        }

        if (ObType == ObjectType.RemoteCharacter)
        {
            if (readyState == eReadyState.Mount)
            {
                HideMount();
                if (AnimState != null)
                {
                    AnimState.RemoveIdleStateTimer();
                }
            }
            ShowHidePets(false);
        }
        return true;
    }

    public void ShowHidePets(bool isshow)
    {
        if (this.components != null && this.components.petMgr != null)
        {
            this.components.petMgr.HideShowPets(isshow);
        }
    }

    public virtual bool OnShieldStateExit()
    {
        IsSheildHide = false;

        // Uses activeInHierarchy, so SetActive(true) is also called when the model is self-active
        // but under an inactive parent. The mount reappears only if it had been hidden.
        if (CoreModel != null && CoreModel.activeInHierarchy == false)
        {
            CoreModel.SetActive(true);
        }

        if (ObType == ObjectType.RemoteCharacter)
        {
            if (readyState == eReadyState.HideMount)
            {
                ShowMount();
            }
            ShowHidePets(true);
        }
        return true;
    }

    /// <summary>
    /// Ids 0 or below are rejected with a warning. When already mounted, the controller dismounts
    /// first only if NeedGetDownMount agrees; otherwise it keeps the current mount. A missing mount
    /// component is logged and the method continues.
    /// </summary>
    public void GetOnMount(int id)
    {
        if (id <= 0)
        {
            Debug.LogWarning("  mount id in invalid!!!!  ");
            return;
        }

        if (readyState == eReadyState.Mount ||
            readyState == eReadyState.HideMount
            )
        {
            if (components.mount != null)
            {
                if (components.mount.NeedGetDownMount(id))
                {
                    GetDownMount();
                }
                else
                {
                    return;
                }
            }
            else
            {
                Debug.LogError("components.mount == null ");
            }

        }


        // During Taitan with a saved mount state, no new mount is started.
        if ( readyState == eReadyState.Taitan )
        {
            if( cacheReadyState == eReadyState.Mount ||
                cacheReadyState == eReadyState.HideMount
                )
            {
                return;
            }
        }

        if (components.mount != null)
        {
            components.mount.GetOnMount(id);
        }

        // The rider's shadow is turned off after mounting. GetDownMount and HideMount turn it back
        // on.
        On_Off_Shadow(false);
    }

    public bool GetDownMount()
    {
        // During Taitan with a saved mount state, only the saved mount is dropped and
        // cacheReadyState is cleared. It returns false because readyState stays Taitan.
        if (readyState == eReadyState.Taitan)
        {
            if (cacheReadyState == eReadyState.Mount ||
                cacheReadyState == eReadyState.HideMount
                )
            {
                if (components.mount != null)
                {
                    components.mount.GetDownMount();
                }

                cacheReadyState = eReadyState.Normal;
                return false;
            }
        }

        if (readyState != eReadyState.Mount && readyState != eReadyState.HideMount)
        {
            return false;
        }

        if (components.mount.mountInst != null)
        {
            // A hidden mount is first moved to the rider. The rider then takes the mount's
            // position and yaw, so both end up aligned.
            if (readyState == eReadyState.HideMount)
            {
                components.mount.mountInst.SetEntityPosition(CacheTrans.position);
                components.mount.mountInst.SetRotation(CacheTrans.eulerAngles.y);
            }

            if (components.mount.mountInst.CacheTrans != null)
            {
                SetEntityPosition(components.mount.mountInst.CacheTrans.position);
                SetRotation(components.mount.mountInst.CacheTrans.localEulerAngles.y);
            }
        }

        if (components.mount != null)
        {
            components.mount.GetDownMount();
        }

        this.readyState = eReadyState.Normal;
        if (this.ObState == ObjectState.Idel)
        {
            this.AnimState.PlayIdelAnim();
        }
        else if (this.ObState == ObjectState.Run)
        {
            this.AnimState.PlayMoveAnim();
        }
        // Action 88 is set after the idle or move animation is chosen, and the name anchor is
        // lowered.
        this.AnimState.SetAction(88);

        UpDownNameTrans(false);

        On_Off_Shadow(true);
        return true;
    }

    /// <summary>
    /// Works only from Mount with a valid mount instance. The rider takes the mount's position and
    /// yaw, and readyState becomes HideMount, so ShowMount or GetDownMount can follow.
    /// </summary>
    public bool HideMount()
    {
        if (readyState != eReadyState.Mount)
        {
            return false;
        }

        if (components.mount.mountInst == null ||
            components.mount.mountInst.IsValid() == false)
        {
            return false;
        }

        if (components.mount.mountInst != null)
        {
            SetEntityPosition(components.mount.mountInst.CacheTrans.position);
            SetRotation(components.mount.mountInst.CacheTrans.localEulerAngles.y);
        }

        if (components.mount != null)
        {
            components.mount.HideMount();
        }

        readyState = eReadyState.HideMount;

        if (ObState == ObjectState.Idel)
        {
            AnimState.PlayIdelAnim();
        }
        else if (ObState == ObjectState.Run)
        {
            AnimState.PlayMoveAnim();
        }
        AnimState.SetAction(88);

        UpDownNameTrans(false);

        On_Off_Shadow(true);

        return true;
    }

    /// <summary>
    /// Reveals a hidden mount only when the controller is valid, not shield-hidden, on a map that
    /// shows pets, and currently in HideMount.
    /// </summary>
    public void ShowMount()
    {
        if (!IsValid())
        {
            return;
        }

        if (IsSheildHide)
        {
            return;
        }
        
        // 主城不显示
        if (MapManager.Instance.IsCurMapHidePets())
        {
            return;
        }

        if (readyState != eReadyState.HideMount)
        {
            return;
        }


        if (AnimState != null)
        {
            AnimState.SetAction(88);
        }


        if (components.mount != null)
        {
            components.mount.ShowMount();
        }

        readyState = eReadyState.Mount;

        On_Off_Shadow(false);
    }

    public void CheckAndShowMount()
    {
        if (readyState == eReadyState.HideMount)
        {
            ShowMount();
        }
    }

    /// <summary>
    /// Raises or lowers the name anchor by 0.6 local units, and UpNameState keeps repeats from
    /// stacking. Example: y 2.0 raised twice stays at 2.6 until a lowering call returns it to 2.0.
    /// </summary>
    public void UpDownNameTrans(bool isUp)
    {
        if (this.components != null &&
            this.cacheModelInfo != null &&
            this.cacheModelInfo.nameTrans != null)
        {
            Vector3 localPos = Vector3.zero;
            if (this.name == null)
            {
                this.name = this.cacheModelInfo.nameTrans;
            }

            if (this.name == null) return;

            localPos = this.name.localPosition;
            if (isUp && !this.UpNameState)
            {
                this.name.localPosition = new Vector3(localPos.x, localPos.y + 0.6f, localPos.z);
                this.UpNameState = true;
            }
            else if (!isUp && this.UpNameState)
            {
                this.name.localPosition = new Vector3(localPos.x, localPos.y - 0.6f, localPos.z);
                this.UpNameState = false;
            }

        }
    }

    /// <summary>
    /// Requires a nonzero elf model id and a present, valid elf controller. HasBaoBao applies the
    /// same rule to the baobao.
    /// </summary>
    public bool HasElf()
    {
        if (components == null || components.petMgr == null ||
            components.petMgr.currentElfModelId == 0 || components.petMgr.elfcontroller == null)
        {
            return false;
        }

        if (components.petMgr.elfcontroller.IsValid())
        {
            return true;
        }
        return false;
    }

    public void SpawnElf(int modelId)
    {
        if (components != null && components.petMgr != null)
        {
            components.petMgr.SpawnElf(this, modelId);
        }
    }

    /// <summary>
    /// RemoveElf passes (true, false) and RemoveBaobao passes (false, true), while RemoveFromScene
    /// passes both as true.
    /// </summary>
    public void RemoveElf()
    {
        if (components != null && components.petMgr != null)
        {
            components.petMgr.ForceRemovePets(true, false);
        }
    }

    public bool HasBaoBao()
    {
        if (components == null || components.petMgr == null ||
            components.petMgr.currentBaobaoModelId == 0 || components.petMgr.baobaocontroller == null)
        {
            return false;
        }

        if (components.petMgr.baobaocontroller.IsValid())
        {
            return true;
        }
        return false;
    }

    public void SpawnBaobao(int modelId)
    {
        if (components != null && components.petMgr != null)
        {
            components.petMgr.SpawnBB(this, modelId);
        }
    }

    public void RemoveBaobao()
    {
        if (components != null && components.petMgr != null)
        {
            components.petMgr.ForceRemovePets(false, true);
        }
    }

    /// <summary>
    /// Requires CacheTrans; after RemoveFromScene it is null.
    /// </summary>
    public void SetEntityPosition(Vector3 vec)
    {
        CacheTrans.position = vec;
    }

    /// <summary>
    /// only rotate Y   even for mount
    /// </summary>
    /// <param name="y"></param>
    public void SetRotation(float y)
    {
        CacheTrans.eulerAngles = new Vector3(0, y, 0);
    }

    /// <summary>
    /// Returns the mount instance when mounted and the mount is fully initialized, so movement and
    /// facing apply to what carries the rider. In every other case, including HideMount, it returns
    /// this controller.
    /// </summary>
    public BaseController GetReadyBc()
    {
        BaseController temp = null;
        if (this.readyState == eReadyState.Mount)
        {
            if (components != null && components.mount != null && components.mount.mountInst != null
                && components.mount.mountInst.IsCompInitialed_get)
            {
                temp = components.mount.mountInst;
            }
            else
            {
                temp = this;
            }
        }
        else
        {
            temp = this;
        }

        return temp;
    }

    /// <summary>
    /// targetPos.y is used as world z, and the object keeps its own height, so it only turns
    /// horizontally.
    /// </summary>
    public void LookAtTargePos(Vector2 targetPos)
    {
        if (CacheTrans == null)
            return;

        BaseController temp = GetReadyBc();
        if (temp != null && temp.CacheTrans != null)
        {
            temp.CacheTrans.LookAt(new Vector3(targetPos.x, temp.CacheTrans.position.y, targetPos.y));
        }
    }

    /// <summary>
    /// Once IsCompInitialed_get, reapplies active edu overrides in order: rider, equip, wing and
    /// weapon each use the first avatar from GetEduAvaConfig. The pet needs a line config with
    /// avatars and a positive followid. Wing, magic and guard info are then applied when present.
    /// </summary>
    public void UpdateEduShow()
    {
        if (IsCompInitialed_get == false)
        {
            return;
        }
        BaseAttrInfo mBaseAttrib = components.attr.mBaseAttrib;
        if (mBaseAttrib.edu_monster != null &&
            mBaseAttrib.edu_monster.is_active)
        {
            var bb = GetEduAvaConfig(mBaseAttrib.edu_monster.id, mBaseAttrib.edu_monster.line);
            if (bb != null && bb.Count > 0)
            {
                PlayerManager.Instance.UpEduRider(IID, true, (uint)bb[0].id);
            }
        }

        if (mBaseAttrib.edu_equip != null &&
            mBaseAttrib.edu_equip.is_active)
        {
            var bb = GetEduAvaConfig(mBaseAttrib.edu_equip.id, mBaseAttrib.edu_equip.line);
            if (bb != null && bb.Count > 0)
            {
                PlayerManager.Instance.AddFashionEquip(IID, (uint)bb[0].id, true, bb[0].pos);
            }
        }

        if (mBaseAttrib.edu_wing != null &&
            mBaseAttrib.edu_wing.is_active)
        {
            var bb = GetEduAvaConfig(mBaseAttrib.edu_wing.id, mBaseAttrib.edu_wing.line);
            if (bb != null && bb.Count > 0)
            {
                PlayerManager.Instance.AddFashionEquip(IID, (uint)bb[0].id, true, bb[0].pos);
            }
        }

        if (mBaseAttrib.edu_weapon != null &&
            mBaseAttrib.edu_weapon.is_active)
        {
            var bb = GetEduAvaConfig(mBaseAttrib.edu_weapon.id, mBaseAttrib.edu_weapon.line);
            if (bb != null && bb.Count > 0)
            {
                PlayerManager.Instance.AddFashionEquip(IID, (uint)bb[0].id, true, bb[0].pos);
            }
        }

        if (mBaseAttrib.edu_pet != null &&
            mBaseAttrib.edu_pet.is_active)
        {
            var bb = GetEduLineConfig(mBaseAttrib.edu_pet.id, mBaseAttrib.edu_pet.line);
            if (bb != null && bb.ava.Count > 0 && bb.followid>0)
            {
                PlayerManager.Instance.ChangeFollowPet(IID, true, (uint)bb.ava[0].id);
            }
        }

        if (mBaseAttrib.wing_info != null)
        {
            PlayerManager.characterInfo.SetMaigcMod(IID, mBaseAttrib.wing_info, 1);
        }

        if (mBaseAttrib.magic_info != null)
        {
            PlayerManager.characterInfo.SetMaigcMod(IID, mBaseAttrib.magic_info, 2);
        }

        if (mBaseAttrib.guard_info != null)
        {
            PlayerManager.Instance.SetGuardParticle(IID, mBaseAttrib.guard_info.line, mBaseAttrib.guard_info.line_lvl);
        }
    }

    /// <summary>
    /// Chooses an avatar list. It returns the first cha entry whose attchk[0] passes for
    /// PlayerManager.characterInfo, or the first cha entry with no checks. If neither exists, it
    /// returns the base ava list. It returns null when the config is missing or both lists are
    /// empty. Example: cha holds A with a failing check, then B with no checks, so B's ava is
    /// returned. A chosen entry's list may itself be empty.
    /// </summary>
    public static List<cfg_client_general_ava> GetEduAvaConfig(uint id, uint line)
    {
        var ainfo = CfgDatabase.clientGeneralConfig.GetEduConfByIdAndLine(id, line);
        if (ainfo == null)
        {
            return null;
        }
        if (ainfo.cha.Count > 0)
        {
            for (int i = 0; i < ainfo.cha.Count; i++)
            {
                var cc = ainfo.cha[i];
                if (cc.attchk.Count > 0)
                {

                    if (PlayerManager.chks.attchk(PlayerManager.characterInfo, cc.attchk[0]))
                    {
                        return cc.ava;
                    }
                }
                else
                {
                    return cc.ava;
                }
            }
        }

        if (ainfo.ava.Count > 0)
        {
            return ainfo.ava;
        }
        return null;
    }

    /// <summary>
    /// Same config lookup as GetEduAvaConfig but returns the whole line without choosing an avatar.
    /// </summary>
    private cfg_client_general_line GetEduLineConfig(uint id, uint line)
    {
        return CfgDatabase.clientGeneralConfig.GetEduConfByIdAndLine(id, line);
    }
}
