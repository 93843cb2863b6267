/*
 * Serializable record holding one string value under a string key.
 */
using UnityEngine;

using XLua;

[System.Serializable]
public class LanguageTxT
{
    public string key;
    public string value;
}
