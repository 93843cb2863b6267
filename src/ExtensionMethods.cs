/*
 * Static helpers, mostly extension methods, for Unity scene objects, NGUI widgets, strings,
 * numbers, arrays and lists. The tree searches are layered: FindByTrans builds a predicate for
 * FindChildGameObject, which wraps it for ForObjectsSubTree. ForObjectsSubTree is a depth-first,
 * parent-before-children walk that stops visiting once a shared isReturn flag is set. Shift and
 * Pop give queue and stack removal on List<T> and return default(T) on a null or empty list. The
 * other methods are independent single-step conversions and lookups.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using XLua;

[Hotfix]
public static class ExtensionMethods
{
    /// <summary>
    /// 设置组件的Tween.
    /// </summary>
    public static void PlayUiTweener<T>(this GameObject go, System.Action<T> actionSetFromTo) where T : UITweener
    {
        if (go == null)
        {
            return;
        }
        // Reuses an existing tweener of type T so repeated calls do not stack components; one is
        // added only when missing.
        T tweener = go.GetComponent<T>();
        if (tweener == null)
        {
            tweener = go.AddComponent<T>();
        }

        // The caller's callback sets from/to values before ResetToBeginning, so the reset and the
        // forward play start from the values just set.
        actionSetFromTo(tweener);
        tweener.ResetToBeginning();
        tweener.PlayForward();
    }

    public static GameObject FindByTrans(this GameObject root, string targetName)
    {
        Transform findGo = null;
        // The predicate matches a node by its own name or by a direct-child path found with
        // Transform.Find; in the second case findGo holds that child, which takes precedence over
        // the matched node.
        GameObject outGo = FindChildGameObject(root, (o)=>
        {
            if (o.name == targetName)
            {
                return true;
            }

            // Assigns findGo on every visited node, so after the walk it holds the Find result
            // from the last node tested.
            if ((findGo = o.transform.Find(targetName)) != null)
            {
                return true;
            }

            return false;
        });

        if (findGo != null)
        {
            return findGo.gameObject;
        }

        return outGo;
    }

    public static GameObject FindChildGameObject(this Component com , Predicate<GameObject> predicate)
    {
        return FindChildGameObject(com.gameObject, predicate);
    }

    public static GameObject FindChildGameObject(this GameObject rootGo, Predicate<GameObject> predicate)
    {
        if (rootGo == null)
        {
            return null;
        }

        GameObject outGo = null;
        bool isReturn = false;
        // The lambda copies the first match into outGo and raises isReturn, so later siblings and
        // subtrees are skipped.
        ForObjectsSubTree(rootGo, (o) =>
        {
            if (predicate(o))
            {
                outGo = o;
                isReturn = true;
                return true;
            }
            return false;
        },ref isReturn);
        return outGo;
    }

    public static void ForObjectsSubTree(this GameObject root,
        Predicate<GameObject> func, ref bool isReturn)
    {
        if (root == null || func == null)
        {
            return;
        }
        // Once a match has been found anywhere, every remaining recursive call returns here
        // without evaluating func.
        if (isReturn)
        {
            return;
        }
        // The node itself is tested before its children, giving pre-order search; a parent that
        // matches wins over its descendants.
        isReturn = func(root);
        for (int i = 0; i < root.transform.childCount; i++)
        {
            ForObjectsSubTree(root.transform.GetChild(i).gameObject, func, ref isReturn);
        }
    }

    public static T[] GetComponentsInChildren<T>(this Component com,Predicate<T> predicate) where T : Component
    {
        return GetComponentsInChildren<T>(com.gameObject, predicate);
    }

    public static T[] GetComponentsInChildren<T>(this GameObject go, Predicate<T> predicate) where T : Component
    {
        // The true argument includes inactive children in the search.
        T[] allComs = go.GetComponentsInChildren<T>(true);
        if (predicate == null)
        {
            return allComs;
        }

        List<T> outList = new List<T>();
        for (int i = 0; i < allComs.Length; i++)
        {
            T temp = allComs[i];
            // Null entries are skipped before the predicate runs, so the predicate never receives
            // null.
            if (temp == null)
            {
                continue;
            }

            if (predicate(temp))
            {
                outList.Add(temp);
            }
        }
        return outList.ToArray();
    }

    public static string GetObjectPath(GameObject go, string parentName)
    {
        string path = string.Empty;
        if (go != null)
        {
            path = go.name;
            Transform parent = go.transform.parent;
            // Walks upward, prefixing each ancestor, and stops below the first ancestor named
            // parentName; for Root/Panel/Button with parentName "Root" the result is
            // "Panel/Button". If no ancestor has that name, the path runs to the scene root.
            while (parent != null && parent.name != parentName)
            {
                path = parent.name + "/" + path;
                parent = parent.transform.parent;
                if (parent == null)
                {
                    break;
                }
            }
        }
        return path;
    }
    
    public static T shift<T>(this T[] array)
    {
        if (array.Length > 0)
        {
            T value = (T)array.GetValue(0);
            // Slides elements one slot left; the array keeps its length, so the last slot still
            // holds its old value.
            Array.Copy(array, 1, array, 0, array.Length - 1);
            return value;
        }

        return default(T);
    }
    // UIWidgetContainer的排序方法
    public static int ExtendSortByName(this UIWidgetContainer uiContainer, Transform a, Transform b)
    {
        int aInt;
        int bInt;
        // When both names parse as integers they compare numerically, so "2" sorts before "10" (2
        // - 10 = -8); otherwise ordinal-culture string comparison puts "10" before "2".
        if (int.TryParse(a.name, out aInt) && int.TryParse(b.name, out bInt))
        {
            return aInt - bInt;
        }
        return string.Compare(a.name, b.name);
    }

    public static Rect GetControlRect(this UIWidget widget)
    {
        Rect rect = new Rect(0, 0, 0, 0);
        if (widget == null)
        {
            return rect;
        }
        // Position is the transform's world position, while width and height come from the
        // widget's own size.
        rect.x = widget.transform.position.x;
        rect.y = widget.transform.position.y;
        rect.width = widget.width;
        rect.height = widget.height;
        return rect;
    }

    //扩展方法，使图片颜色变灰
    public static void SetGray(this UISprite iconSprite,bool isGray)
    {
        if (isGray)
        {
            // Gray here means a black tint; false restores white, the untinted color.
            iconSprite.color = Color.black;
        }
        else
        {
            iconSprite.color = Color.white;
        }
    }

    public static string[] split(this string s, params string[] p)
    {
        // StringSplitOptions.None keeps empty entries, so "a,,b" split on "," gives three parts.
        return s.Split(p, StringSplitOptions.None);
    }

    /// <summary>
    /// The text with each "%s" replaced by the next argument, as DebugTrace.Printf does.
    /// </summary>
    public static string Printf(this string s, params string[] rest)
    {
        return DebugTrace.Printf(s, rest);
    }

    public static bool IsNullOrEmpty(this string s)
    {
        return string.IsNullOrEmpty(s);
    }

    public static int ToInt(this string s)
    {
        int value = 0;
        // TryParse leaves value at 0 on failure, so "12a", null or an empty string all return 0.
        int.TryParse(s, out value);
        return value;
    }

    public static uint ToUint(this string s)
    {
        uint value = 0;
        uint.TryParse(s, out value);
        return value;
    }

    public static string ToChinese(this int s)
    {
        string reStr = string.Empty;
        char[] original = { '零', '一', '二', '三', '四', '五', '六', '七', '八', '九'};

        for (var i = 0; i < s.ToString().Length; i++)
        {
            // Each decimal digit indexes the character table; for 105 the digits 1, 0, 5 give 一零五.
            int digit = s.ToString()[i] - '0';
            reStr += original[digit];
        }
        return reStr;
    }

    /// <summary>将整数逐位转换为中文小写数字，比如123转换为一二三</summary>
    public static string ToChinese(this uint s)
    {
        string reStr = string.Empty;

        for (var i = 0; i < s.ToString().Length; i++)
        {
            if (s.ToString()[i] == '0')
            {
                reStr += "零";
            }
            else if (s.ToString()[i] == '1')
            {
                reStr += "一";
            }
            else if (s.ToString()[i] == '2')
            {
                reStr += "二";
            }
            else if (s.ToString()[i] == '3')
            {
                reStr += "三";
            }
            else if (s.ToString()[i] == '4')
            {
                reStr += "四";
            }
            else if (s.ToString()[i] == '5')
            {
                reStr += "五";
            }
            else if (s.ToString()[i] == '6')
            {
                reStr += "六";
            }
            else if (s.ToString()[i] == '7')
            {
                reStr += "七";
            }
            else if (s.ToString()[i] == '8')
            {
                reStr += "八";
            }
            else if (s.ToString()[i] == '9')
            {
                reStr += "九";
            }
        }

        return reStr;
    }

    public static T Shift<T>(this List<T> l)
    {
        if (l != null && l.Count > 0)
        {
            T temp = l[0];
            // Removes the first element and returns it; a null or empty list yields default(T)
            // instead of throwing.
            if (l.Count == 1)
            {
                l.Clear();
            }
            else
            {
                l.RemoveAt(0);
            }
            return temp;
        }

        return default(T);
    }

    public static T Pop<T>(this List<T> l)
    {
        if (l != null && l.Count > 0)
        {
            // Takes the last element, so Push followed by Pop behaves as a stack.
            T temp = l[l.Count - 1];
            if (l.Count == 1)
            {
                l.Clear();
            }
            else
            {
                l.RemoveAt(l.Count - 1);
            }

            return temp;
        }

        return default(T);
    }

    public static int Push<T>(this List<T> l, T val)
    {
        l.Add(val);
        // Returns the count after adding, which is the new length of the list.
        return l.Count;
    }
}
