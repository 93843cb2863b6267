/*
 * Debug logging helpers: add and Log forward text to LoggerHelper.Debug, Printf fills "%s"
 * placeholders, and LogData renders a dictionary of commands as indented text. GetType picks a
 * Write helper by runtime type, and LogD and WriteList call back into it for nested dictionaries
 * and lists.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Mogo.Util;

public class DebugTrace : MonoBehaviour
{
    /// <summary>
    /// Type codes for add, which only prints the number.
    /// </summary>
    public const uint DTT_NONE = 0;
    public const uint DTT_SYS = 1;
    public const uint DTT_ERR = 2;
    public const uint DTT_DTL = 3;
    public static void add(uint type, string info)
    {
        LoggerHelper.Debug("type:" + type + "info:" + info);
    }

    public static void Log(object message)
    {
        LoggerHelper.Debug(message);
    }

    public static void LogFile(string str)
    {
        return;
    }

    /// <summary>
    /// The output stays empty unless the exact type of data is Dictionary&lt;string, object&gt;.
    /// For each entry, only values that are nested dictionaries get their contents printed; other
    /// values are left out. The text goes to the Unity console and is appended to a fixed file path
    /// in the system default encoding.
    /// </summary>
    public static void LogData(object data)
    {
        string userParamJson = string.Empty;
        if (data.GetType() == typeof(Dictionary<string, object>))
        {
            foreach (KeyValuePair<string, object> item in (data as Dictionary<string, object>))
            {
                userParamJson += "{cmd:" + item.Key + ", \n";
                if (item.Value.GetType() == typeof(Dictionary<string, object>))
                {
                    userParamJson += LogD(item.Value as Dictionary<string, object>);
                }
                userParamJson += "}\n";
            }
        }
        
        UnityEngine.Debug.Log(userParamJson);
        System.IO.FileStream fileStream = new System.IO.FileStream("D:\\A.txt", System.IO.FileMode.Append);
        System.IO.StreamWriter writer = new System.IO.StreamWriter(fileStream, System.Text.Encoding.Default);
        writer.Write(userParamJson);
        writer.Close();
        fileStream.Close();
    }

    /// <summary>
    /// Every key is indented one level, even in nested dictionaries, because the level is fixed at
    /// 1.
    /// </summary>
    private static string LogD(Dictionary<string, object> dict)
    {
        string str = string.Empty;
        foreach (KeyValuePair<string, object> item in dict)
        {
            str += getSpace(1) + item.Key + "=>" + GetType(item.Value) + "\n";
        }
        return str + "\n";
    }

    static string[] cachereplace = new string[]{"%s"};
    /// <summary>
    /// For example, Printf("a%sb%s", "1") splits into "a", "b" and "" and gives "a1b"; placeholders
    /// without an argument vanish and extra arguments are dropped.
    /// </summary>
    public static string Printf(string raw, params string[] rest)
    {
        System.Text.StringBuilder strRes = new System.Text.StringBuilder();

        string[] strs;
        strs = raw.Split(cachereplace, System.StringSplitOptions.None);

        if (strs.Length > 0)
        {
            for (int i = 0; i < strs.Length; i++)
            {
                strRes.Append(strs[i]);
                if (i < rest.Length)
                    strRes.Append(rest[i]);
            }
        }
        return strRes.ToString();
    }

    private static string WriteBool(object data)
    {
        string res = string.Empty;
        res = "(bool)" + Convert.ToBoolean(data);
        return res;
    }

    private static string WriteInt(object data)
    {
        string res = string.Empty;
        res = "(int)" + Convert.ToInt32(data);
        return res;
    }

    private static string WriteUInt(object data)
    {
        string res = string.Empty;
        res = "(uint)" + Convert.ToUInt32(data);
        return res;
    }

    private static string WriteString(object data)
    {
        string res = string.Empty;
        res = "(string)" + Convert.ToString(data);
        return res;
    }

    /// <summary>
    /// Elements are joined with no separator between them.
    /// </summary>
    private static string WriteList(object data)
    {
        string res = "(List) \n" + getSpace(1) + "{\n";
        for (int i = 0; i < (data as List<object>).Count; i++)
        {
            res += GetType((data as List<object>)[i]);
        }
        return res + "\n" + getSpace(1) + "}";
    }

    /// <summary>
    /// Four spaces per level.
    /// </summary>
    private static string getSpace(uint x)
    {
        string space = string.Empty;
        for (int i = 0; i < x; i++)
        {
            space += "    ";
        }
        return space;
    }

    /// <summary>
    /// The checks run in this order, and any type not matched, such as float or long, falls back to
    /// ToString.
    /// </summary>
    private static string GetType(object ob)
    {
        if (ob is int)
        {
            return WriteInt(ob);
        }
        else if (ob is uint)
        {
            return WriteUInt(ob);
        }
        else if (ob is string)
        {
            return WriteString(ob);
        }
        else if (ob is List<object>)
        {
            return WriteList(ob);
        }
        else if (ob is Dictionary<string, object>)
        {
            return LogD(ob as Dictionary<string, object>);
        }
        else if (ob is bool)
        {
            return WriteBool(ob);
        }
        else
        {
            return ob.ToString();
        }
    }
}
