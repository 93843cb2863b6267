using System;
using System.Text;
using LitJson;
using UnityEngine;

/// <summary>
/// Small helpers of the update and resource code: a key test on a JSON object, a memory sweep,
/// and the fields of a comma-separated text table.
/// </summary>
public class UtilityTools
{
    /// <summary>
    /// True when obj is a JSON object holding key; false for null, arrays and plain values.
    /// </summary>
    public static bool JsonDataContainsKey(JsonData obj, string key)
    {
        if (obj == null || !obj.IsObject || key == null)
        {
            return false;
        }
        return obj.ContainsKey(key);
    }

    /// <summary>
    /// Drops the assets nothing uses and runs the collector, times times.
    /// </summary>
    public static void GarbageCollect(int times = 1)
    {
        Resources.UnloadUnusedAssets();
        for (int i = 0; i < times; i++)
        {
            GC.Collect();
        }
    }

    /// <summary>
    /// The fields of a UTF-8 text table, row after row: cells split on commas and line ends, empty
    /// cells left out. The header row's fields come first.
    /// </summary>
    public static string[] BytesToClass(byte[] bytes)
    {
        if (bytes == null)
        {
            return new string[0];
        }
        string text = Encoding.UTF8.GetString(bytes);
        return text.Split(new string[] { ",", "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries);
    }
}
