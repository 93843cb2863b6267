using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// The client's string and scene tables, read from the CSV files in StreamingAssets/DataBase/
/// (unless disableCsvImporter is set, when the arrays come filled with the object, as from a
/// bundle). GetLanguagePark is the language-string table: LanguagePack.csv, one string a row,
/// found by its section (column id) and key.
/// </summary>
public class DataBase : MonoBehaviour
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

    private Dictionary<string, Dictionary<string, string>> _languages;

    /// <summary>A word that names may not hold (ShieldWords.csv).</summary>
    [System.Serializable]
    public class ShieldWord
    {
        [ColumnMapping(new []{"word"})]
        public string word;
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
}
