/*
 * Serializable record pairing a language type with a text name.
 */
using UnityEngine;
using UnityEngine.UI;


[System.Serializable]
public class LanguageConfig
{

    public LanguageType lantype;
    public string txtname;
}
