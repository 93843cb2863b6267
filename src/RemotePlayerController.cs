/*
 * Builds and maintains the on-screen character for another player. Spawn stores the player's ids
 * and starts a coroutine on GameManager.assetBundleNew. That coroutine waits a frame and builds
 * the model from job and sex unless one already exists. It then parents the model under this
 * object, grounds it on the terrain, and registers attributes, shadow, head texts and effects.
 * After spawning, the two UpdateRemotePlayer overloads refresh position and attributes, and
 * UpdateAllianceType re-derives how the local player relates to this one. OnLeave returns the
 * model to the cache pool and removes this object from the scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Nordarix;
using System;
using Object = UnityEngine.Object;
using XLua;

public class RemotePlayerController : MovCharacterController
{
    public RemotePlayerController() : base() { }

    private void Awake()
    {
        ObType = ObjectType.RemoteCharacter;
    }

    public void Spawn(RemotePlayerInfo info)
    {
        IID = info.iid;
        CID = info.cid;
        // The coroutine is started on GameManager.assetBundleNew rather than on this component, so
        // it runs under that object's lifetime, not this one's.
        GameManager.assetBundleNew.StartCoroutine(_Spawn(info));
    }

    /// <summary>
    /// A tap on the player: it is the one clicked, and its head shows on the main screen, whose
    /// actions (trade, team, a private chat to its name...) go to it.
    /// </summary>
    void OnClick()
    {
        RemotePlayerInfo info;
        // Nothing happens when there is no local play controller or no info is held under this
        // IID.
        if (PlayController.Instance == null || !RemotePlayerManager.Instance.RemotePlayerInfos.TryGetValue(IID, out info))
        {
            return;
        }
        PlayController.Instance.components.skillmgr.ClickTarget = this;
        GUIManager.TradPanel.TradePid = info.cid;
        GUIManager.TradPanel.Name = info.name;
        GUIManager.TradPanel.currentChoseGUID = GUID;
        GUIManager.MainGUIPanel.ShowOtherPlayerHead(true, info);
    }

    private IEnumerator _Spawn(RemotePlayerInfo info)
    {
        yield return null;
        // An existing characterGene is reused; only when it is null is a new one built, and the
        // coroutine polls isDone once per frame until it finishes.
        if (characterGene == null)
        {
            characterGene = new CharacterGene(ObjectType.RemoteCharacter);
            characterGene.CreateCharByJobAndSex((int)info.carr, (int)info.sex, false, false);

            while (!characterGene.isDone)
                yield return null;
        }
        modelId = characterGene.baseModelId;
        // If the player was removed while the model loaded, the model root and this object are
        // destroyed and characterGene cleared, so none of the setup below runs.
        if (IsRemoved)
        {
            Destroy(characterGene.characterRoot);
            Destroy(gameObject);
            characterGene = null;
            yield break;
        }

        isModelSpawnedOver = true;
        Transform modelTransform = characterGene.characterRoot.transform;
        MainObject = gameObject;
        CoreModel = characterGene.normalRoot;
        CacheTrans = MainObject.transform;
        MainObject.name = "RemotePlayer_" + IID;
        modelTransform.parent = transform;
        modelTransform.localPosition = Vector3.zero;
        modelTransform.localEulerAngles = Vector3.zero;

        // The server position is converted to game space and then raycast onto the terrain, so the
        // height comes from the ground, not from the info.
        MainObject.transform.position = TerrainWorldManager.RaycastPos(APP.GetGamePos(info.pos));
        if(MapManager.Instance != null && info.camp > 0)
        { 
           // Facing is set only for a camp above 0 when a direction comes back other than -1. Each
           // step is 45 degrees, so a direction of 3 gives a yaw of 135.
           int curMapDir = MapManager.Instance.GetCurMapDir((int)info.camp);
           if (curMapDir != -1)
               CacheTrans.rotation = Quaternion.Euler(0, 45 * curMapDir, 0);
        }
      
        MainObject.layer = LayerMask.NameToLayer("RemotePlayer");
        // Layer and tag are applied to the root and to every child, not just the root object.
        NGUITools.SetChildLayer(MainObject.transform, LayerMask.NameToLayer("RemotePlayer"));
        MainObject.tag = "RemotePlayer";
        APP.SetChildTag(MainObject.transform, "RemotePlayer");

        Transform ngui = modelTransform.FindChild("NGUI");
        if (ngui != null)
        {
            ngui.gameObject.SetActive(false);
        }
        if (CoreModel != null)
        {
            CoreModel.SetActive(true);
        }

        IsInitial = true;
        // The attributes must exist before WhenSpawned, SetMaigcWeaponAndWing and Update, which
        // all skip their attribute work when components.attr is null.
        components.attr = new AttributeInfo(this);

        components.attr.SetPlayerAttribValue(info);
        ModelReadyInit(false, false);
        //产生阴影
        SkillManager.CreateShadow(CoreModel, 1, (go) =>
        {
            shadow = go.transform;
        });
        //词条挂接
        PlayerManager.Instance.AddHeadHudText(GUID);
        PlayerManager.Instance.InitialHudtext(this);
        IsLeaveHide = false;
        if (GUIManager.headsDisplay)
        {

            GameObject goEffBind = MainObject;
            if (CoreModel != null)
                goEffBind = CoreModel;
            // Head info binds to CoreModel when there is one, else to the root. The returned index
            // is kept in mHeadInfoIndex, and the VIP flag is true for any nonzero vip.
            mHeadInfoIndex = GUIManager.headsDisplay.AddHeadInfo(goEffBind, (int)ObType, info.name, info.camp,info.vip != 0, -1, (int)info.vip, GameDataManager.clanData.GetClanHeadName(info.clanname, (int)info.clanc), null, null, info.clanid);
            // The noble level here is noblv plus five per nobBeakLvl, so noblv 2 with nobBeakLvl 1
            // gives 7.
            PlayerManager.Instance.SetnNobName(this, (int)(info.noblv + info.nobBeakLvl * 5), (int)info.camp, info.nobshow);
            UpdateAllianceType(info, true);
            GUIManager.headsDisplay.CheckSwapForceName(this, info.lvlsideid);
            if (info.achs != null)
            {
                for (int i = 0; i < info.achs.Count; i++)
                {
                    // Each achievement id is looked up as text under the "achive" section and
                    // added as a title.
                    string achTitle = SystemManager.database.GetLanguagePark("achive", info.achs[i].ToString());
                    GUIManager.headsDisplay.UpdateTitles(this, true, achTitle);
                }
            }
        }
        // WhenSpawned is what activates characterRoot, so without a CoreModel the root is not
        // activated here.
        if (CoreModel != null)
        {
            SetForEff(info);
            WhenSpawned();
        }
        // A player who is already dead at spawn is hidden and sent straight into its death
        // handling.
        if (IsDead)
        {
            MainObject.SetActive(false);
            OnDeath(1, 2, null);
        }
    }

    bool isWxEqp(uint id)
    {
        return PlayController.isWxEqp(id);
    }

    /// <summary>
    /// Collects the forge level of each equipped item that is neither in the guard position nor
    /// accepted by isWxEqp. After an ascending sort, efqpli[0] is the lowest level. The forge
    /// effect is set only when at least 15 items qualify and that lowest level is above 6. For
    /// example, fifteen items whose lowest level is 7 get the effect, while any one at 5 blocks it.
    /// </summary>
    void SetForEff(RemotePlayerInfo info)
    {
        uint forge = 0;
        List<uint> efqpli = new List<uint>();
        for(int j = 0; j < info.eqp.Count; j++)
        {
            if (CfgDatabase.svrItemConfig.get_item_conf(info.eqp[j].tpid).GetInt("pos") != Const.EQP_POS_GUARD && !isWxEqp(info.eqp[j].tpid))
                efqpli.Add(info.eqp[j].flvl);
        }
        efqpli.Sort();
        if(efqpli.Count >= 15)
        {
            forge = efqpli[0];
            if (forge > 6)
            {
                PlayerManager.Instance.SetForgeEffName(this, (int)forge, (int)info.camp, info.nobshow);
            }
        }
        
    }

    /// <summary>
    /// Does nothing until attributes exist. Magic weapon info is applied with mode 2 and wing info
    /// with mode 1, each only when present.
    /// </summary>
    void SetMaigcWeaponAndWing(RemotePlayerInfo info)
    {
        if (components == null || components.attr == null)
        {
            return;
        }
        BaseAttrInfo baseAttrib = components.attr.mBaseAttrib;
        if (info.magic_info != null && baseAttrib != null)
        {
            baseAttrib.SetMaigcMod(info.iid, info.magic_info, 2);
        }

        if (info.wing_info != null && baseAttrib != null)
        {
            baseAttrib.SetMaigcMod(info.iid, info.wing_info, 1);
        }
    }

    void SetGrade(RemotePlayerInfo info)
    {
        // The guard particle is set only when the info carries guard data.
        if (info.guard_info != null)
        {
            PlayerManager.Instance.SetGuardParticle(info.iid, info.guard_info.line, info.guard_info.line_lvl);
        }
    }

    /// <summary>
    /// characterRoot is activated last, after state effects are refreshed and the character is
    /// queued in AddWaitingState.
    /// </summary>
    void WhenSpawned()
    {
        UpdateEduShow();
        if (components != null && components.attr != null && components.attr.mBaseAttrib != null)
        {
            components.attr.mBaseAttrib.UpdateStateEffect();
        }
        PlayerManager.Instance.AddWaitingState(this);
        characterGene.characterRoot.SetActive(true);
    }

    public void UpdateRemotePlayer(RemotePlayerInfo info)
    {
        // The position fields are cast to uint, dropping any fraction. The z coordinate is passed
        // as the second argument.
        EnterShow((uint) info.pos.x, (uint) info.pos.z);
        if (components != null && components.attr != null)
        {
            components.attr.SetPlayerAttribValue(info);
        }
        // Refreshes the noble display, then recomputes the relation and redraws the head display,
        // then reapplies magic weapon, wing and guard visuals.
        UpdateRemotePlayerNob(info);
        //更新关系
        UpdateAllianceType(info, true);
        SetMaigcWeaponAndWing(info);
        SetGrade(info);

    }

    private void UpdateRemotePlayerNob(RemotePlayerInfo info)
    {
        // The old noble particle and the Wuxun display are cleared before the name is set again.
        PlayerManager.Instance.RemoveNobParticle(this, info.noblv, info.camp);
        GUIManager.headsDisplay.UpdateWuxun(this, null);
        PlayerManager.Instance.SetnNobName(this, (int)info.noblv, (int)info.camp, info.nobshow);
    }

    public void UpdateRemotePlayer(RemotePlayerEnter info)
    {
        // This overload takes its position from the enter message's x and y and refreshes only the
        // attributes shown on entry.
        EnterShow(info.x, info.y);
        if (components != null && components.attr != null)
            components.attr.SetRemotePlayerAttrWhenShow(info);
    }

    private void Update()
    {
        if (ObState == ObjectState.Run || ObState == ObjectState.Attack)
        {
            // While running or attacking, the main model is re-grounded at most once per 0.1
            // seconds of the schedule held in raycastPosTime.
            if (Time.time > raycastPosTime)
            {
                //对于主模型，每0.1秒设置下模型的高度
                BaseController mainBc = GetReadyBc();
                if (mainBc != null && mainBc.IsCompInitialed_get)
                {
                    mainBc.CacheTrans.position = TerrainWorldManager.RaycastPos(mainBc.CacheTrans.position);
                }
                raycastPosTime += 0.1f;
            }
        }

        cross_process();
        // States are updated only when the base attributes exist and hold at least one state.
        if (components != null && components.attr != null && components.attr.mBaseAttrib != null && components.attr.mBaseAttrib._selfStates.Count != 0)
        {
            UpdateStates();
        }
    }

    /*
     Player off the field
     */
    public void OnLeave()
    {
        UpDownNameTrans(false);
        if (cacheModelInfo != null)
        {
            cacheModelInfo.ClearAllSkin();
            cacheModelInfo.ClearBindingEffects();
            cacheModelInfo.ClearAllWeapon();
        }
        // When DeSpawnGameobject returns false, the model is cached directly under modelId
        // instead.
        if (!GameManager.objectCacheMgr.DeSpawnGameobject(CacheType.ResName_Model, CoreModel))
            GameManager.objectCacheMgr.CacheExsistGOToCachePool(10, modelId, string.Empty, CoreModel);

        RemoveFromScene();
    }

    /// <summary>
    /// Update character type of relationship
    /// </summary>
    /// <param name="info"></param>
    public void UpdateAllianceType(RemotePlayerInfo info, bool needUpadateHeadDisPlay = false)
    {
        bool TopState = false;
        // The relation starts as neutral. It becomes teammate when this cid is in the team list
        // and the local player's iid differs from IID. The PK states below then override it.
        allianceType = AllianceType.NeutralCharacter;
        //aliado
        if (GameDataManager.teamData.team_id != 0 && GameDataManager.teamData.teamdata != null)
            for (int i = 0; i < GameDataManager.teamData.teamdata.Count; i++)
            {
                if (info.cid == GameDataManager.teamData.teamdata[i].cid && PlayerManager.characterInfo.iid != IID)
                {
                    allianceType = AllianceType.TeammateCharacter;
                }
            }

        //Enemigo
        if (PlayerManager.characterInfo.pk_state == (uint)PK_STATE.PK_STATE_ENEMY)
        {
            // In enemy PK state, every remote player counts as an enemy, teammates included.
            allianceType = AllianceType.EnemyCharacter;
        }
        //Modo de batalla
        else if (PlayerManager.characterInfo.pk_state == (uint)PK_STATE.PK_STATE_ALLUSION)
        {
            //Si el actual aliado pasa a ser el enemigo, el enemigo no puede ser aliado durante todo el proceso de tiempo es todavía un aliado
            if (GameDataManager.teamData.team_id != 0 && GameDataManager.teamData.teamdata != null)
            {
				// In this state, being in a team makes everyone an enemy except team members. With
				// no team, the relation found above stands.
				allianceType = AllianceType.EnemyCharacter;
				for (int i = 0; i < GameDataManager.teamData.teamdata.Count; i++)
                {
                    if (info.cid == GameDataManager.teamData.teamdata[i].cid && PlayerManager.characterInfo.iid != IID)
                    {
                        allianceType = AllianceType.TeammateCharacter;
                    }
                }

            }

        }
        //Modo Guild
        else if (PlayerManager.characterInfo.pk_state == (uint)PK_STATE.PK_STATE_GUILD)
        {
            // In guild PK state, the teammate result is overwritten: same clan means friend, any
            // other clan means enemy.
            if (info.clanid != PlayerManager.characterInfo.clanid)
            {
                allianceType = AllianceType.EnemyCharacter;
            }
            else
            {
                allianceType = AllianceType.FriendCharacter;
            }
        }
        //La batalla de pie
        else if (PlayerManager.characterInfo.pk_state == (uint)PK_STATE.PK_STATE_CAMP)
        {
            if (info.camp != PlayerManager.characterInfo.camp)
            {
                allianceType = AllianceType.EnemyCharacter;
                // Only an enemy from another camp sets TopState, which is passed to the head
                // display.
                TopState = true;
            }
            else
            {
                allianceType = AllianceType.FriendCharacter;
            }
        }
        // For PK states not listed, the team-based result is kept.
        if (needUpadateHeadDisPlay)//技能切目标的时候需要
        {
            GUIManager.headsDisplay.UpdateHeadDisplay(this, TopState);
        }
    }

    public override bool OnShiedStateEnter()
    {
        // Both shield overrides run the base handler but always return true, whatever the base
        // returns.
        base.OnShiedStateEnter();
        return true;
    }

    public override bool OnShieldStateExit()
    {
        base.OnShieldStateExit();
        return true;
    }
}
