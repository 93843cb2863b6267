/*
 * One language pack entry of id, key and value, with the id kept as a string.
 */
using UnityEngine;

[System.Serializable]
public class LanguagePackConfig
{
    [ColumnMapping(new []{"id"})]
    public string id;           //ID

    [ColumnMapping(new []{"key"})]
    public string key;

    [ColumnMapping(new []{"val"})]
    public string val;
}
