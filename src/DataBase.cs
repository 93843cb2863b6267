using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// The client's string and scene tables, read from the CSV files in StreamingAssets/DataBase/
/// (unless disableCsvImporter is set, when the arrays come filled with the object, as from a
/// bundle). GetLanguagePark is the language-string table: LanguagePack.csv, one string a row,
/// found by its section (column id) and key.
/// </summary>
public partial class DataBase : MonoBehaviour
{
    public bool disableCsvImporter = false;
    public bool loadDataBaseFromStreamingAsset = true;

    public LanguagePackConfig[] LanguagePacks = new LanguagePackConfig[0];
    public MapInfoConfig[] MapInfos = new MapInfoConfig[0];
    public MapCacheConfig[] MapCacheConfigs = new MapCacheConfig[0];
    public MapSafetyZoneConfig[] MapSafetyZoneConfigs = new MapSafetyZoneConfig[0];
    public LoadingTips[] LoadingTips = new LoadingTips[0];
    public SystemSettingConfig[] SystemSettingConfigs = new SystemSettingConfig[0];
    public ShieldWord[] ShieldWords = new ShieldWord[0];
    public OpenSystemPageData[] OpenSystemPageDatas = new OpenSystemPageData[0];
    public ActiveIconData[] ActiveIconDatas = new ActiveIconData[0];
    public NewServerActiveData[] NewServerActiveDatas = new NewServerActiveData[0];
    public Rechargeinfo[] Recharges = new Rechargeinfo[0];
    public Questions[] questioinsAs = new Questions[0];
    public Questions[] questioinsBs = new Questions[0];
    public LoadingTips[] PandaTalkTipsConfigs = new LoadingTips[0];
    public Surname[] Surnames = new Surname[0];
    public NameColor[] NameColors = new NameColor[0];
    public HeadColorConifg[] HeadColors = new HeadColorConifg[0];
    public MonsterModel[] MonsterModels = new MonsterModel[0];
    public NpcModel[] NpcModels = new NpcModel[0];
    public ItemModel[] ItemModels = new ItemModel[0];
    public MountModel[] MountModels = new MountModel[0];
    public PlayerAndEquipModel[] PlayerModels = new PlayerAndEquipModel[0];
    public Monster[] Monsters = new Monster[0];
    public NpcData[] Npcs = new NpcData[0];
    public ArtRes[] ArtResList = new ArtRes[0];
    public AtlasCtrlConfig[] AtlasConfigs = new AtlasCtrlConfig[0];
    public ShakeParamConfig[] ShakeParamConfigs = new ShakeParamConfig[0];
    public CameraViewParamConfig[] CameraViewParamConfigs = new CameraViewParamConfig[0];
    public LockBossCameraConfig[] LockBossCameraConfigs = new LockBossCameraConfig[0];
    public CameraCurve[] CameraCurves = new CameraCurve[0];
    public TalkWordsConfig[] TalkWords = new TalkWordsConfig[0];
    public SkillDamageShowConfig[] SkillDamageShowConfigs = new SkillDamageShowConfig[0];
    public JumpActionConfig[] JumpActionConfigs = new JumpActionConfig[0];
    public SkillTemplate[] Skills = new SkillTemplate[0];
    // The effect and state tables hold nested rows; they come filled with the object (as from a
    // bundle), not from CSV.
    public Skill[] PlayerSkillEffs = new Skill[0];
    public Skill[] MonsterSkillEffs = new Skill[0];
    public StateConfig[] StateConfigs = new StateConfig[0];

    public Dictionary<int, Monster> monsterIndexs = new Dictionary<int, Monster>();
    public Dictionary<int, NpcData> npcIndexs = new Dictionary<int, NpcData>();
    public Dictionary<int, ShakeParamConfig> shakeParamConfigList = new Dictionary<int, ShakeParamConfig>();
    public Dictionary<int, CameraViewParamConfig> cmViewParamCongfiglist = new Dictionary<int, CameraViewParamConfig>();
    public List<string> Surname_surname_list = new List<string>();
    public List<string> Surname_boyname_List = new List<string>();
    public List<string> Surname_girlname_List = new List<string>();

    private Dictionary<string, Dictionary<string, string>> _languages;

    /// <summary>A word that names may not hold (ShieldWords.csv).</summary>
    [System.Serializable]
    public class ShieldWord
    {
        [ColumnMapping(new []{"word"})]
        public string word;
    }

    /// <summary>A row of the random-name table (Surname.csv): a family name, a boy's and a girl's name, each may be empty.</summary>
    [System.Serializable]
    public class Surname
    {
        [ColumnMapping(new []{"surname"})]
        public string surname;
        [ColumnMapping(new []{"boyname"})]
        public string boyname;
        [ColumnMapping(new []{"girlname"})]
        public string girlname;
    }

    /// <summary>
    /// Reads the tables (again when reload is set, else only once) and indexes the strings.
    /// </summary>
    public void Initial(bool reload)
    {
        if (_languages != null && !reload)
        {
            return;
        }
        if (!disableCsvImporter && loadDataBaseFromStreamingAsset)
        {
            LanguagePacks = Load<LanguagePackConfig>("LanguagePack");
            MapInfos = Load<MapInfoConfig>("MapInfo");
            MapCacheConfigs = Load<MapCacheConfig>("MapCache");
            MapSafetyZoneConfigs = Load<MapSafetyZoneConfig>("MapSafetyZone");
            LoadingTips = Load<LoadingTips>("LoadingTips");
            SystemSettingConfigs = Load<SystemSettingConfig>("SystemSetting");
            ShieldWords = Load<ShieldWord>("ShieldWords");
            OpenSystemPageDatas = Load<OpenSystemPageData>("OpenSystemPage");
            ActiveIconDatas = Load<ActiveIconData>("ActiveIcon");
            NewServerActiveDatas = Load<NewServerActiveData>("NewServerActive");
            Recharges = Load<Rechargeinfo>("Recharge");
            questioinsAs = Load<Questions>("QuestionsA");
            questioinsBs = Load<Questions>("QuestionsB");
            PandaTalkTipsConfigs = Load<LoadingTips>("PandaTalkTips");
            Surnames = Load<Surname>("Surname");
            NameColors = Load<NameColor>("NameColor");
            HeadColors = Load<HeadColorConifg>("HeadColor");
            MonsterModels = Load<MonsterModel>("MonsterModel");
            NpcModels = Load<NpcModel>("NpcModel");
            ItemModels = Load<ItemModel>("ItemModel");
            MountModels = Load<MountModel>("MountModel");
            PlayerModels = Load<PlayerAndEquipModel>("PlayerModel");
            Monsters = Load<Monster>("Monster");
            Npcs = Load<NpcData>("Npc");
            ArtResList = Load<ArtRes>("ArtRes");
            AtlasConfigs = Load<AtlasCtrlConfig>("AtlasCtrl");
            ShakeParamConfigs = Load<ShakeParamConfig>("ShakeParam");
            CameraViewParamConfigs = Load<CameraViewParamConfig>("CameraViewParam");
            LockBossCameraConfigs = Load<LockBossCameraConfig>("LockBossCamera");
            CameraCurves = Load<CameraCurve>("CameraCurve");
            TalkWords = Load<TalkWordsConfig>("TalkWords");
            SkillDamageShowConfigs = Load<SkillDamageShowConfig>("SkillDamageShow");
            JumpActionConfigs = Load<JumpActionConfig>("JumpAction");
            Skills = Load<SkillTemplate>("Skill");
            LoadGuideTables();
        }

        monsterIndexs = new Dictionary<int, Monster>();
        foreach (Monster row in Monsters)
        {
            monsterIndexs[row.id] = row;
        }
        npcIndexs = new Dictionary<int, NpcData>();
        foreach (NpcData row in Npcs)
        {
            npcIndexs[row.id] = row;
        }
        shakeParamConfigList = new Dictionary<int, ShakeParamConfig>();
        foreach (ShakeParamConfig row in ShakeParamConfigs)
        {
            shakeParamConfigList[row.ShakeLevel] = row;
        }
        cmViewParamCongfiglist = new Dictionary<int, CameraViewParamConfig>();
        foreach (CameraViewParamConfig row in CameraViewParamConfigs)
        {
            cmViewParamCongfiglist[row.CameraMoveID] = row;
        }
        Surname_surname_list = new List<string>();
        Surname_boyname_List = new List<string>();
        Surname_girlname_List = new List<string>();
        foreach (Surname row in Surnames)
        {
            if (!string.IsNullOrEmpty(row.surname)) Surname_surname_list.Add(row.surname);
            if (!string.IsNullOrEmpty(row.boyname)) Surname_boyname_List.Add(row.boyname);
            if (!string.IsNullOrEmpty(row.girlname)) Surname_girlname_List.Add(row.girlname);
        }

        _languages = new Dictionary<string, Dictionary<string, string>>();
        foreach (LanguagePackConfig row in LanguagePacks)
        {
            Dictionary<string, string> section;
            if (!_languages.TryGetValue(row.id, out section))
            {
                section = new Dictionary<string, string>();
                _languages[row.id] = section;
            }
            section[row.key] = row.val;
        }
    }

    /// <summary>
    /// The tables whose rows carry game logic of their own (DataBase.Game.cs).
    /// </summary>
    partial void LoadGuideTables();

    /// <summary>
    /// A missing file gives an empty table.
    /// </summary>
    private static T[] Load<T>(string name) where T : new()
    {
        string path = Application.streamingAssetsPath + "/DataBase/" + name + ".csv";
        if (!File.Exists(path))
        {
            return new T[0];
        }
        return CsvImporter.Parser<T>(File.ReadAllBytes(path));
    }

    /// <summary>
    /// The string of a section and key; empty when the table has none.
    /// </summary>
    public string GetLanguagePark(string section, string key)
    {
        if (_languages == null)
        {
            Initial(false);
        }
        Dictionary<string, string> strings;
        string val;
        if (section != null && key != null && _languages.TryGetValue(section, out strings) && strings.TryGetValue(key, out val))
        {
            return val;
        }
        return string.Empty;
    }

    /// <summary>
    /// The text of a server result code (section ServerErrorCode).
    /// </summary>
    public string GetSystemErrorMsg(int res)
    {
        return GetLanguagePark("ServerErrorCode", res.ToString());
    }

    public MapInfoConfig GetMapInfo(int mapId)
    {
        foreach (MapInfoConfig info in MapInfos)
        {
            if (info.id == mapId)
            {
                return info;
            }
        }
        return null;
    }

    public List<MapCacheConfig> GetMapCacheConfig(int mapId)
    {
        List<MapCacheConfig> ret = new List<MapCacheConfig>();
        foreach (MapCacheConfig conf in MapCacheConfigs)
        {
            if (conf.mapid == mapId)
            {
                ret.Add(conf);
            }
        }
        return ret;
    }

    /// <summary>
    /// The corners of the map's safe zone, in the order of their numbers.
    /// </summary>
    public List<Vector2> GetMapSafetyZoneConfig(int mapId)
    {
        List<MapSafetyZoneConfig> nodes = new List<MapSafetyZoneConfig>();
        foreach (MapSafetyZoneConfig conf in MapSafetyZoneConfigs)
        {
            if (conf.mapid == mapId)
            {
                nodes.Add(conf);
            }
        }
        nodes.Sort((a, b) => a.nodeid.CompareTo(b.nodeid));
        return nodes.ConvertAll(n => n.pos);
    }

    /// <summary>
    /// The text with every shielded word replaced by as many '*'.
    /// </summary>
    public string ShieldString(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return text;
        }
        foreach (ShieldWord shield in ShieldWords)
        {
            if (!string.IsNullOrEmpty(shield.word))
            {
                text = text.Replace(shield.word, new string('*', shield.word.Length));
            }
        }
        return text;
    }

    /// <summary>
    /// The opening condition of page page of the system type; null when the table has none.
    /// </summary>
    public OpenSystemPageData getOpenSystemPageDataById(int type, int page)
    {
        return System.Array.Find(OpenSystemPageDatas, d => d.SystemType == type && d.SystemPage == page);
    }




    /// <summary>
    /// The rows of a new-server activity page, in the table's order.
    /// </summary>
    public NewServerActiveData[] getNewServerActiveDatasbyType(int type)
    {
        return System.Array.FindAll(NewServerActiveDatas, d => d.type == type);
    }

    public ActiveIconData GetActiveIconByID(int taskId)
    {
        return System.Array.Find(ActiveIconDatas, d => d.TaskID == taskId);
    }

    public Rechargeinfo GetRechargeIndex(int id)
    {
        return System.Array.Find(Recharges, d => d.id == id);
    }

    /// <summary>
    /// The panda's lines for a role of that level; null when none fits.
    /// </summary>
    public List<LoadingTips> PandaTalkTips(int level)
    {
        List<LoadingTips> ret = new List<LoadingTips>(System.Array.FindAll(PandaTalkTipsConfigs, t => t.minlevel <= level && level <= t.maxlevel));
        return ret.Count > 0 ? ret : null;
    }

    /// <summary>
    /// The colour tag of name colour i; empty when the table has none.
    /// </summary>
    public string GetNameColor(int i)
    {
        return i >= 0 && i < NameColors.Length ? NameColors[i].color : string.Empty;
    }

    public HeadColorConifg GetHeadColor(int job, int kind)
    {
        return System.Array.Find(HeadColors, c => c.JobId == job && c.ColorKindID == kind);
    }

    /// <summary>
    /// A model of any kind, from the first model table that has the id.
    /// </summary>
    public BaseModelTemplate GetModle(int id)
    {
        foreach (BaseModelTemplate[] table in new BaseModelTemplate[][] { PlayerModels, MonsterModels, NpcModels, ItemModels, MountModels })
        {
            BaseModelTemplate model = System.Array.Find(table, m => m.id == id);
            if (model != null)
            {
                return model;
            }
        }
        return null;
    }

    public PlayerAndEquipModel GetPlayerModel(int id)
    {
        return System.Array.Find(PlayerModels, m => m.id == id);
    }

    public Monster GetMonster(int id)
    {
        Monster ret;
        monsterIndexs.TryGetValue(id, out ret);
        return ret;
    }

    public NpcData GetNpcDataById(int id)
    {
        NpcData ret;
        npcIndexs.TryGetValue(id, out ret);
        return ret;
    }

    public NpcData GetNpcDataByType(int id)
    {
        return GetNpcDataById(id);
    }

    public ArtRes GetArtRes(string matName)
    {
        return System.Array.Find(ArtResList, r => r.matName == matName);
    }

    public AtlasCtrlConfig GetAtlasConfig(string atlasName)
    {
        return System.Array.Find(AtlasConfigs, a => a.atlasName == atlasName);
    }

    public ShakeParamConfig GetShakeParam(int level)
    {
        ShakeParamConfig ret;
        shakeParamConfigList.TryGetValue(level, out ret);
        return ret;
    }

    public CameraViewParamConfig GetCameraViewParam(int moveId)
    {
        CameraViewParamConfig ret;
        cmViewParamCongfiglist.TryGetValue(moveId, out ret);
        return ret;
    }

    public LockBossCameraConfig GetLockBossCameraConfig(int level)
    {
        return System.Array.Find(LockBossCameraConfigs, c => c.ShakeLevel == level);
    }

    public CameraCurve GetCameraCurve(int id)
    {
        return System.Array.Find(CameraCurves, c => c.curveID == id);
    }

    /// <summary>
    /// The line whose words are the talk key; null when the table has none.
    /// </summary>
    public TalkWordsConfig GetTalkWords(string key)
    {
        return System.Array.Find(TalkWords, t => t.speakWords == key);
    }

    public SkillDamageShowConfig GetSkillDamageShowConfig(int skid)
    {
        return System.Array.Find(SkillDamageShowConfigs, c => c.skid == skid);
    }

    /// <summary>
    /// A jump move of the carr and kind: the first of them, or the one with the id that the
    /// previous move chains to.
    /// </summary>
    public JumpActionConfig GetJumpConfig(int carr, int actionType, int jumpId = -1)
    {
        return System.Array.Find(JumpActionConfigs, j => j.CarrType == carr && j.JumpActionType == actionType && (jumpId < 0 || j.JumpId == jumpId));
    }

    public SkillTemplate GetSkill(int skillId)
    {
        return System.Array.Find(Skills, t => t.skillID == skillId);
    }

    public Skill GetPlayerSkillEff(int resourceId)
    {
        return System.Array.Find(PlayerSkillEffs, e => e.id == resourceId);
    }

    public Skill GetMonsterSkillEff(int resourceId)
    {
        return System.Array.Find(MonsterSkillEffs, e => e.id == resourceId);
    }

    /// <summary>
    /// The effects of a resource id, the player's table first, then the monsters'.
    /// </summary>
    public Skill GetSkillEff(int resourceId)
    {
        return GetPlayerSkillEff(resourceId) ?? GetMonsterSkillEff(resourceId);
    }

    /// <summary>
    /// The player effects of the skill skillId (through its resource id).
    /// </summary>
    public Skill GetPlayerRealSkillEffBySkillid(int skillId)
    {
        SkillTemplate skill = GetSkill(skillId);
        return skill != null ? GetPlayerSkillEff(skill.resourceId) : null;
    }

    public StateConfig GetStateConfig(int type, int stateId)
    {
        return System.Array.Find(StateConfigs, c => c.type == type && c.stateId == stateId);
    }
}
