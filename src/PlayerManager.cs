using System;
using System.Collections.Generic;
using Cross;
using NetSocket.Request;
using UnityEngine;

/// <summary>
/// The player in the world: the role (characterInfo) and its bag (bagPacks), every character in
/// the scene by iid (Recipients), the selection, the delayed damage shows, the skills the player
/// has and the looks (fashion, pets, mounts, titles) that the messages switch on the characters.
/// </summary>
public class PlayerManager : MonoBehaviour
{
    public static RoleInfo characterInfo = new RoleInfo();
    public static BagPacks bagPacks = new BagPacks();

    private static PlayerManager _instance;

    public static PlayerManager Instance
    {
        get { return _instance; }
    }

    /// <summary>
    /// Every character in the scene by iid: the player, remote players, monsters and NPCs.
    /// </summary>
    public Dictionary<uint, BaseController> Recipients = new Dictionary<uint, BaseController>();

    /// <summary>
    /// Remote players by cid.
    /// </summary>
    public Dictionary<uint, BaseController> Recipients_ply = new Dictionary<uint, BaseController>();

    public PlayController PlayerController;
    public Mission mission = new Mission();
    public Camera cameraCurrent;
    public GameObject mountParent;
    public GameObject petParent;
    public Shader mainRoleMountShader;
    public Shader remotePlayerMountShader;

    /// <summary>
    /// Shows waiting for their time (Time.time), e.g. the steps of a skill's damage.
    /// </summary>
    public List<DelayActPerformInfo> DelayActList = new List<DelayActPerformInfo>();

    /// <summary>
    /// The GUID of the character under the selection ring (0: none).
    /// </summary>
    public uint SelectRootGuid;

    private GameObject _selectRoot;
    private GameObject _clickSign;
    private Dictionary<uint, skillsInfo> _skills = new Dictionary<uint, skillsInfo>();
    private Dictionary<uint, skillbooks> _books = new Dictionary<uint, skillbooks>();
    private List<msg_quickbar> _quickbar;
    private List<uint> _actAchives;

    // The looks that PlayerManager hangs on the characters, kept by the particle manager under
    // these ids (below the state ids) so that they can be taken off.
    private const int NobEff = -1;
    private const int ForgeEff = -2;
    private const int GuardEff = -3;

    private void Awake()
    {
        _instance = this;
        if (cameraCurrent == null)
        {
            cameraCurrent = Camera.main;
        }
        if (mountParent == null)
        {
            mountParent = new GameObject("mounts");
            mountParent.transform.parent = transform;
        }
        if (petParent == null)
        {
            petParent = new GameObject("pets");
            petParent.transform.parent = transform;
        }
    }

    private void OnDestroy()
    {
        if (_instance == this)
        {
            _instance = null;
        }
    }

    private void Update()
    {
        if (DelayActList.Count == 0)
        {
            return;
        }
        float now = Time.time;
        for (int i = 0; i < DelayActList.Count; i++)
        {
            DelayActPerformInfo info = DelayActList[i];
            if (info.time > now)
            {
                continue;
            }
            DelayActList.RemoveAt(i);
            --i;
            Perform(info);
            info.Release();
        }
    }

    private void Perform(DelayActPerformInfo info)
    {
        if (info.type == DelayActionType.DamageAction)
        {
            msg_hpchange hpchange = info.data as msg_hpchange;
            BaseController bc = get_Character_by_iid(info.iid);
            if (hpchange != null && bc != null && bc.IsValidToSee() && bc.components.health != null)
            {
                bc.components.health.OnHpChange(hpchange);
            }
        }
    }

    public void ClearAllDelayAction()
    {
        for (int i = 0; i < DelayActList.Count; i++)
        {
            DelayActList[i].Release();
        }
        DelayActList.Clear();
    }

    public void Dispose()
    {
        ClearAllDelayAction();
        RemoveSelectRoot();
        Recipients.Clear();
        Recipients_ply.Clear();
    }

    #region 场景中的角色
    public BaseController get_Character_by_iid(uint iid)
    {
        BaseController bc;
        Recipients.TryGetValue(iid, out bc);
        return bc;
    }

    /// <summary>
    /// The iids of the characters around, nearest to the given place first.
    /// </summary>
    public List<uint> SortBcsByToDisUp(Transform from)
    {
        List<KeyValuePair<uint, float>> dis = new List<KeyValuePair<uint, float>>();
        foreach (KeyValuePair<uint, BaseController> kvp in Recipients)
        {
            if (kvp.Value == null || kvp.Value.CacheTrans == null || kvp.Value.ObType == ObjectType.MajorCharacter)
            {
                continue;
            }
            dis.Add(new KeyValuePair<uint, float>(kvp.Key, Vector3.Distance(from.position, kvp.Value.CacheTrans.position)));
        }
        dis.Sort((a, b) => a.Value.CompareTo(b.Value));
        List<uint> ret = new List<uint>(dis.Count);
        for (int i = 0; i < dis.Count; i++)
        {
            ret.Add(dis[i].Key);
        }
        return ret;
    }

    /// <summary>
    /// Characters leaving the player's sight: monsters, remote players and dropped items.
    /// </summary>
    public void SpriteLeave(s2c_sprite_leave_zone msg)
    {
        if (msg.iidary == null)
        {
            return;
        }
        for (int i = 0; i < msg.iidary.Count; i++)
        {
            uint iid = msg.iidary[i];
            if (MonsterManager.Instance != null && MonsterManager.Instance.MonsterControllers.ContainsKey(iid))
            {
                MonsterManager.Instance.RemoveMonster(iid);
            }
            else if (RemotePlayerManager.Instance != null)
            {
                RemotePlayerManager.Instance.OnRemotePlayerLeave(iid);
            }
            Recipients.Remove(iid);
        }
    }

    public void AddCharStates(s2c_add_state msg)
    {
        BaseController bc = get_Character_by_iid(msg.iid);
        if (msg.iid == characterInfo.iid && (bc == null || !bc.IsCompInitialed_get))
        {
            // The role keeps its states even before its model is there; AddWaitingState shows them.
            characterInfo.AddStates(msg.states);
            return;
        }
        if (bc != null)
        {
            bc.AddStates(msg.states);
        }
    }

    public void RemoveCharStates(s2c_rmv_state msg)
    {
        BaseController bc = get_Character_by_iid(msg.iid);
        if (bc != null)
        {
            bc.RemoveStates(msg.ids);
        }
        else if (msg.iid == characterInfo.iid)
        {
            characterInfo.RemoveStates(msg.ids, true);
        }
    }

    /// <summary>
    /// A character whose model has just become ready shows the states it already has.
    /// </summary>
    public void AddWaitingState(BaseController bc)
    {
        if (bc != null && bc.IsCompInitialed_get)
        {
            bc.RecreateAllStateEff();
            bc.UpdateStates();
        }
    }

    public void AddHeadHudText(uint guid)
    {
        if (HeadTextEffectManager.Instance != null)
        {
            HeadTextEffectManager.Instance.AddParticipant(guid);
        }
    }

    public void InitialHudtext(BaseController bc)
    {
        if (HeadTextEffectManager.Instance == null)
        {
            return;
        }
        HeadTextDisplay hud = HeadTextEffectManager.GetHeadTextDisplayByPlayerId(bc.GUID);
        if (hud != null)
        {
            hud.basecontroller = bc;
            hud.target = bc.cacheModelInfo != null && bc.cacheModelInfo.nameTrans != null ? bc.cacheModelInfo.nameTrans : bc.CacheTrans;
        }
    }

    /// <summary>
    /// The name that "randpname" monsters show: the player's own.
    /// </summary>
    public string getPlayerName()
    {
        return characterInfo.name;
    }

    public void HeadInfoShowModeChange(uint iid, bool onlyName, string name)
    {
        BaseController bc = get_Character_by_iid(iid);
        if (bc != null && GUIManager.headsDisplay != null)
        {
            GUIManager.headsDisplay.HeadInfoShowModeChange(bc, onlyName, name);
        }
    }
    #endregion

    #region 选中
    /// <summary>
    /// Puts the selection ring under a character: tp 0 the attack target, tp 1 the clicked one.
    /// </summary>
    public void AddSelectRoot(BaseController bc, int tp)
    {
        if (bc == null || bc.CacheTrans == null)
        {
            return;
        }
        if (_selectRoot == null)
        {
            _selectRoot = new GameObject("selectroot");
        }
        _selectRoot.transform.parent = bc.CacheTrans;
        _selectRoot.transform.localPosition = Vector3.zero;
        _selectRoot.SetActive(true);
        SelectRootGuid = bc.GUID;
    }

    public void RemoveSelectRoot(int tp = 0)
    {
        if (_selectRoot != null)
        {
            _selectRoot.transform.parent = transform;
            _selectRoot.SetActive(false);
        }
        SelectRootGuid = 0;
    }

    /// <summary>
    /// The sign where the player clicked the ground to walk; hidden once the walk is taken over.
    /// </summary>
    public void HideClickSign()
    {
        if (_clickSign != null)
        {
            _clickSign.SetActive(false);
        }
    }
    #endregion

    #region 技能
    public void refreshSkillList(Dictionary<uint, skillsInfo> skills, Dictionary<uint, skillbooks> books)
    {
        _skills = skills != null ? skills : new Dictionary<uint, skillsInfo>();
        _books = books != null ? books : new Dictionary<uint, skillbooks>();
        PlayerSkillUseController bar = SkillBar();
        if (bar != null)
        {
            bar.RefreshAllSkillBtn();
        }
        // The bar's layout (asked of the server once) puts the skills on their buttons.
        List<msg_quickbar> conf = GameDataManager.generalData.getClientConf();
        if (conf != null)
        {
            setClientConfig(conf);
        }
    }

    public void addNewSkill(s2c_skill_learn msg)
    {
        skillsInfo info;
        if (!_skills.TryGetValue(msg.skid, out info))
        {
            info = new skillsInfo();
            _skills[msg.skid] = info;
        }
        info.skid = msg.skid;
        info.sklvl = msg.sklvl;
        info.bkid = msg.bkid;
        info.bk_lvl = msg.bk_lvl;
        PlayerSkillUseController bar = SkillBar();
        if (bar != null && msg.sklvl > 0)
        {
            bar.FlyNewSkill(msg.skid);
        }
    }

    public void RemoveSkill(uint skid)
    {
        _skills.Remove(skid);
        PlayerSkillUseController bar = SkillBar();
        if (bar != null)
        {
            bar.RemoveSkill(skid);
        }
    }

    public void OnSkilLvlUp(s2c_skillup_res msg)
    {
        skillsInfo info;
        if (_skills.TryGetValue(msg.skid, out info))
        {
            info.sklvl = msg.sklvl;
        }
        else if (msg.sklvl > 0)
        {
            addNewSkill(msg.skid, msg.sklvl, msg.bkid, msg.bk_lvl);
        }
    }

    private void addNewSkill(uint skid, uint sklvl, uint bkid, uint bk_lvl)
    {
        skillsInfo info = new skillsInfo();
        info.skid = skid;
        info.sklvl = sklvl;
        info.bkid = bkid;
        info.bk_lvl = bk_lvl;
        _skills[skid] = info;
    }

    /// <summary>
    /// The learned skills of one skill_type (config), e.g. the ones a shortcut button can take.
    /// </summary>
    public List<skillsInfo> GetCurrentTypeSkil(uint skill_type)
    {
        List<skillsInfo> ret = new List<skillsInfo>();
        foreach (skillsInfo info in _skills.Values)
        {
            if (info.sklvl == 0)
            {
                continue;
            }
            cfg_skill_skill conf = CfgDatabase.svrSkillConfig.get_skill_conf((int)info.skid);
            if (conf != null && (uint)conf.skill_type == skill_type)
            {
                ret.Add(info);
            }
        }
        return ret;
    }

    /// <summary>
    /// The learned skills that auto-battle casts by itself before its attacks: the ones cast on
    /// the player's own side (SkillTemplate.skillUseTarget 2), i.e. the buffs.
    /// </summary>
    public List<uint> GetAutoBuffSkill()
    {
        List<uint> ret = new List<uint>();
        foreach (skillsInfo info in _skills.Values)
        {
            if (info.sklvl == 0)
            {
                continue;
            }
            SkillTemplate sk = SystemManager.database.GetSkill((int)info.skid);
            if (sk != null && sk.skillUseTarget == 2)
            {
                ret.Add(info.skid);
            }
        }
        return ret;
    }

    /// <summary>
    /// Whether the player attacks on the move, steered by the joystick (combo skills then look for
    /// targets in their effect radius).
    /// </summary>
    public bool MajorShiftAttack()
    {
        return PlayController.Instance != null && PlayController.Instance.isJoyStick;
    }

    /// <summary>
    /// Loads the effects of the book skills the player has, so that the first cast shows at once.
    /// </summary>
    public void CachelPlayerBookSkills()
    {
        if (GameManager.objectCacheMgr == null)
        {
            return;
        }
        foreach (skillsInfo info in _skills.Values)
        {
            if (info.bkid != 0 && info.sklvl > 0)
            {
                GameManager.objectCacheMgr.CacheSkillEffBySkid((int)info.skid);
            }
        }
    }

    /// <summary>
    /// The skill bar layout the server keeps for the player (s2c_get_conf_res): place 49 is the
    /// normal attack's button (as GetQuickBarArr writes it), the skills go to their own buttons.
    /// </summary>
    public void setClientConfig(List<msg_quickbar> quickbar)
    {
        _quickbar = quickbar;
        PlayerSkillUseController bar = SkillBar();
        if (bar == null || quickbar == null)
        {
            return;
        }
        for (int i = 0; i < quickbar.Count; i++)
        {
            if (quickbar[i].pos == 49)
            {
                bar.SetNormalSkil((int)quickbar[i].id, 1);
            }
            else if (quickbar[i].id != 0)
            {
                bar.AddSkill((int)quickbar[i].id, 0, true);
            }
        }
    }

    public void SaveQuickbar()
    {
        PlayerSkillUseController bar = SkillBar();
        if (bar != null)
        {
            GameDataManager.generalData.SendSaveQuickbar(bar.GetQuickBarArr());
        }
    }

    /// <summary>
    /// A swipe on the shortcut button btnIdx: "showUI" opens the choice of the learned skills of
    /// that type, and the chosen one goes on the button.
    /// </summary>
    public void _shortcutBtnEventBack(string evt, uint skill_type, int btnIdx)
    {
        if (evt != "showUI" || SkillChangeController.Instance == null)
        {
            return;
        }
        List<skillsInfo> skills = GetCurrentTypeSkil(skill_type);
        if (skills.Count == 0)
        {
            return;
        }
        SkillChangeController.Instance.OpenChangeSKill(skills, (skillid) =>
        {
            PlayerSkillUseController bar = SkillBar();
            if (bar != null)
            {
                bar.AddSkill(skillid, 0, true);
                SaveQuickbar();
            }
        });
    }

    private PlayerSkillUseController SkillBar()
    {
        return GUIManager.MainGUIPanel != null ? GUIManager.MainGUIPanel.playerskillusec : null;
    }
    #endregion

    #region 成就
    public void initAchives(List<msg_achives> achs)
    {
        GameDataManager.achivesData.SetAchives(achs);
        _actAchives = new List<uint>();
    }

    /// <summary>
    /// The achievements the player has put on show.
    /// </summary>
    public List<uint> GetActAchives()
    {
        return _actAchives;
    }
    #endregion

    #region 外观
    public void AddFashionEquip(uint iid, uint id, bool isAdd, int pos)
    {
        BaseController bc = get_Character_by_iid(iid);
        if (bc == null)
        {
            return;
        }
        if (isAdd)
        {
            bc.AddShowEquip(id, true, pos);
        }
        else
        {
            bc.RemoveShowEquip(id, pos);
        }
    }

    public void UpEduRider(uint iid, bool isUp, uint avaid)
    {
        BaseController bc = get_Character_by_iid(iid);
        if (bc == null)
        {
            return;
        }
        if (isUp)
        {
            bc.GetOnMount((int)avaid);
        }
        else
        {
            bc.GetDownMount();
        }
    }

    public void ChangeFollowPet(uint iid, bool isShow, uint modelId)
    {
        BaseController bc = get_Character_by_iid(iid);
        if (bc == null)
        {
            return;
        }
        if (isShow)
        {
            bc.SpawnElf((int)modelId);
        }
        else
        {
            bc.RemoveElf();
        }
    }

    public void ChangeBaoBao(uint iid, bool isShow, uint modelId = 0)
    {
        BaseController bc = get_Character_by_iid(iid);
        if (bc == null)
        {
            return;
        }
        if (isShow)
        {
            bc.SpawnBaobao((int)modelId);
        }
        else
        {
            bc.RemoveBaobao();
        }
    }

    public void ChangeMaigcWeaponAndWing(uint iid, bool isWear, uint avaid)
    {
        BaseController bc = get_Character_by_iid(iid);
        if (bc == null)
        {
            return;
        }
        if (isWear)
        {
            bc.AddWingOrMaigcWeapon((int)avaid);
        }
        else
        {
            bc.RemoveWingOrMaigcWeapon((int)avaid);
        }
    }

    /// <summary>
    /// A state with "taitan" in its config turns the character into that titan model and back.
    /// </summary>
    public void ChangeTaitanMode(uint iid, uint stateId, bool isEnter)
    {
        MovCharacterController bc = get_Character_by_iid(iid) as MovCharacterController;
        if (bc == null)
        {
            return;
        }
        if (isEnter)
        {
            cfg_var_base conf = CfgDatabase.svrSkillConfig.get_state_desc((int)stateId);
            if (conf != null && conf.ContainsKey("taitan"))
            {
                bc.StartChangeModelToTaitan(conf.GetInt("taitan"), null);
            }
        }
        else if (bc.readyState == eReadyState.Taitan)
        {
            bc.ChangeModelToNormal();
        }
    }

    /// <summary>
    /// A state with "hungnpc" in its config has the character carry an NPC.
    /// </summary>
    public void HugNpc(uint iid, uint npcid, bool isEnter)
    {
        MovCharacterController bc = get_Character_by_iid(iid) as MovCharacterController;
        if (bc == null)
        {
            return;
        }
        if (isEnter)
        {
            bc.SpawnFakeNpc();
        }
        else
        {
            bc.DisposFakeNpc();
        }
    }

    public void UpdateEduShow(uint iid)
    {
        BaseController bc = get_Character_by_iid(iid);
        if (bc != null)
        {
            bc.UpdateEduShow();
        }
    }

    public void SetGuardParticle(uint iid, uint line, uint line_lvl)
    {
        BaseController bc = get_Character_by_iid(iid);
        if (bc == null)
        {
            return;
        }
        RemoveParticle(bc, GuardEff);
        if (line > 0)
        {
            PlayParticle(bc, "guard_" + line + "_" + line_lvl, GuardEff);
        }
    }

    /// <summary>
    /// The nobility title over a character: noblv (with the breaks) and camp pick it; nobshow hides it.
    /// </summary>
    public void SetnNobName(BaseController bc, int noblv, int camp, bool nobshow)
    {
        if (bc == null)
        {
            return;
        }
        RemoveParticle(bc, NobEff);
        if (nobshow || noblv <= 0)
        {
            return;
        }
        SetPlayerNobEff(SystemManager.database.GetLanguagePark("nobility_name", "eff_" + Math.Min(noblv, 40) + "_" + camp), bc.IID);
    }

    public void SetPlayerNobEff(string effName, uint iid)
    {
        BaseController bc = get_Character_by_iid(iid);
        if (bc == null || string.IsNullOrEmpty(effName))
        {
            return;
        }
        RemoveParticle(bc, NobEff);
        PlayParticle(bc, effName, NobEff);
    }

    public void RemoveNobParticle(BaseController bc, uint noblv, uint camp)
    {
        RemoveParticle(bc, NobEff);
    }

    /// <summary>
    /// The glow of a whole set of equipment forged to flvl.
    /// </summary>
    public void SetForgeEffName(BaseController bc, int flvl, int camp, bool nobshow)
    {
        if (bc == null)
        {
            return;
        }
        RemoveParticle(bc, ForgeEff);
        if (flvl > 0)
        {
            PlayParticle(bc, SystemManager.database.GetLanguagePark("forge_name", "eff_" + flvl + "_" + camp), ForgeEff);
        }
    }

    public void RemoveForgeParticle(BaseController bc, uint flvl, uint camp)
    {
        RemoveParticle(bc, ForgeEff);
    }

    public void SetVipName(BaseController bc, uint vip, bool hide)
    {
        if (bc != null && GUIManager.headsDisplay != null)
        {
            GUIManager.headsDisplay.UpdateVip(bc, !hide && vip > 0, vip);
        }
    }

    /// <summary>
    /// A remote character jumping across a gap (subtp 1, 2 of s2c_ply_msg's cross).
    /// </summary>
    public void SetPlayerCrossCollision(int subtp, int iid, cross data)
    {
        MovCharacterController bc = get_Character_by_iid((uint)iid) as MovCharacterController;
        if (bc != null && bc.ObType != ObjectType.MajorCharacter)
        {
            bc.CrossCollisionToPos(data);
        }
    }

    private static void PlayParticle(BaseController bc, string effName, int keepId)
    {
        if (GameManager.particle == null || string.IsNullOrEmpty(effName) || bc.cacheModelInfo == null)
        {
            return;
        }
        Transform parent = bc.cacheModelInfo.nameTrans != null ? bc.cacheModelInfo.nameTrans : bc.CacheTrans;
        GameManager.particle.PlayStateParticleWithReName(effName, parent, bc, effName, keepId);
    }

    private static void RemoveParticle(BaseController bc, int keepId)
    {
        if (bc != null && GameManager.particle != null)
        {
            GameManager.particle.RemoveStateParticle(bc.IID, keepId, null);
        }
    }
    #endregion

    /// <summary>
    /// The player's checks as the screens ask them: the attribute checks of checks, checks against
    /// a table of values, and checks on the worn equipment.
    /// </summary>
    public static class chks
    {
        public static bool attchk(RoleInfo self, cfg_attchk_base chk)
        {
            return checks.attchk(self, chk);
        }

        public static bool attchk(RoleInfo self, cfg_client_general_attchk chk)
        {
            return checks.attchk(self, chk);
        }

        public static bool attchk(RoleInfo self, List<cfg_attchk_base> chkList)
        {
            return checks.is_attchk(chkList, self);
        }

        public static bool attchk(RoleInfo self, List<cfg_client_general_attchk> chkList)
        {
            return checks.is_attchk(chkList, self);
        }

        /// <summary>
        /// The checks against a table of values (camp, level, sex, carr...) instead of the role.
        /// </summary>
        public static bool config_util_attchk(List<cfg_attchk_base> chkList, Dictionary<string, uint> values)
        {
            for (int i = 0; i < chkList.Count; i++)
            {
                cfg_attchk_base chk = chkList[i];
                uint v;
                if (string.IsNullOrEmpty(chk.name))
                {
                    continue;
                }
                if (!values.TryGetValue(chk.name, out v))
                {
                    return false;
                }
                if (chk.equal != cfg_root_base.NullValue)
                {
                    if (v != chk.equal) return false;
                    continue;
                }
                if (chk.min != cfg_root_base.NullValue && v < chk.min) return false;
                if (chk.max != cfg_root_base.NullValue && v > chk.max) return false;
            }
            return true;
        }

        /// <summary>
        /// Whether the worn equipment meets every check: at least cnt pieces (1 if unset) of the
        /// given quality, forge level, positions or templates.
        /// </summary>
        public static bool eqpchk(Variant chkList)
        {
            if (chkList == null)
            {
                return true;
            }
            for (int i = 0; i < chkList.Count; i++)
            {
                Variant chk = chkList[i];
                int need = chk.ContainsKey("cnt") ? chk["cnt"]._int : 1;
                if (CountEquip(chk) < need)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// How many worn pieces pass all the attribute checks of the list ({ name, equal, min, max }
        /// on the piece's qual, flvl, pos, tpid).
        /// </summary>
        public static int GetEquipCntByChk(Variant chkList)
        {
            int cnt = 0;
            foreach (EquipInfo e in characterInfo.GetEquipArr())
            {
                bool ok = true;
                for (int i = 0; ok && i < chkList.Count; i++)
                {
                    Variant chk = chkList[i];
                    long v = EquipValue(e, chk["name"]._str);
                    if (chk.ContainsKey("equal")) ok = v == chk["equal"]._int;
                    if (ok && chk.ContainsKey("min")) ok = v >= chk["min"]._int;
                    if (ok && chk.ContainsKey("max")) ok = v <= chk["max"]._int;
                }
                if (ok)
                {
                    cnt++;
                }
            }
            return cnt;
        }

        private static int CountEquip(Variant chk)
        {
            int cnt = 0;
            foreach (EquipInfo e in characterInfo.GetEquipArr())
            {
                if (chk.ContainsKey("qual") && EquipValue(e, "qual") < chk["qual"]._int) continue;
                if (chk.ContainsKey("flvl") && EquipValue(e, "flvl") < chk["flvl"]._int) continue;
                if (chk.ContainsKey("tpids") && chk["tpids"].Count > 0 && !Has(chk["tpids"], e.tpid)) continue;
                if (chk.ContainsKey("pos") && chk["pos"].Count > 0 && !Has(chk["pos"], (uint)EquipValue(e, "pos"))) continue;
                cnt++;
            }
            return cnt;
        }

        private static bool Has(Variant list, uint v)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i]._uint == v) return true;
            }
            return false;
        }

        private static long EquipValue(EquipInfo e, string name)
        {
            switch (name)
            {
                case "qual": return e.qual;
                case "flvl": return e.flvl;
                case "tpid": return e.tpid;
                case "pos":
                    cfg_var_base conf = CfgDatabase.svrItemConfig.get_item_conf(e.tpid);
                    return conf != null && conf.ContainsKey("pos") ? conf.GetInt("pos") : 0;
            }
            return 0;
        }
    }
}
