using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;


/// <summary>
/// 自定义排序比较器
/// </summary>
public class NaturalSortComparer<T> : IDisposable, IComparer<string>
{
    bool isAscending;


    /// <summary>
    /// 创建一个新的实例
    /// </summary>
    public NaturalSortComparer(bool inAscendingOrder = true)
    {
        this.isAscending = inAscendingOrder;
    }


    /// <summary>
    /// Caches each input's split parts by the original string, so repeat comparisons during a sort
    /// skip the regex. It grows with every distinct string until Dispose.
    /// </summary>
    Dictionary<string, string[]> table = new Dictionary<string, string[]>();


    /// <summary>Compares 2 Strings and returns a greater, equal or lesser than indicator</summary>
    /// <param name="x">first obj to compare</param>
    /// <param name="y">second obj to compare</param>
    /// <returns>greater, equal or lesser than 0</returns>
    int IComparer<String>.Compare(string x, string y)
    {
        // Equal strings, including two nulls, return 0 here; a single null would throw at the
        // dictionary lookup.
        if (x == y) return 0;
        string[] x1;
        if (!table.TryGetValue(x, out x1))
        {
            // Spaces are dropped first. The capture group keeps digit runs as their own parts,
            // e.g. "a 10b" gives ["a", "10", "b"].
            x1 = Regex.Split(x.Replace(" ", ""), "([0-9]+)");
            table.Add(x, x1);
        }
        string[] y1;
        if (!table.TryGetValue(y, out y1))
        {
            y1 = Regex.Split(y.Replace(" ", ""), "([0-9]+)");
            table.Add(y, y1);
        }
        int returnVal;
        for (int i = 0; i < x1.Length && i < y1.Length; i++)
        {
            if (x1[i] != y1[i])
            {
                returnVal = PartCompare(x1[i], y1[i]);
                // Descending order only flips the sign.
                return isAscending == true ? returnVal : -returnVal;
            }
        }
        if (y1.Length > x1.Length)
        {
            returnVal = 1;
        }
        else if (x1.Length > y1.Length)
        {
            returnVal = -1;
        }
        else
        {
            returnVal = 0;
        }
        return isAscending == true ? returnVal : -returnVal;
    }
    /// <summary>Compares 2 strings (in parts)</summary>
    /// <param name="left">left part, likely alphanumerical</param>
    /// <param name="right">right part, likely alphanumerical</param>
    /// <returns>an int indicating alphanumerically which string is greater than the other</returns>
    private static int PartCompare(string left, string right)
    {
        int x, y;
        // Parts compare numerically only when both parse as int. A run too large for int fails
        // TryParse and compares as text.
        if (!int.TryParse(left, out x))
            return left.CompareTo(right);
        if (!int.TryParse(right, out y))
            return left.CompareTo(right);
        return x.CompareTo(y);
    }
    public int Compare(string x, string y)
    {
        return ((IComparer<string>)this).Compare(x, y);
    }
    public void Dispose()
    {
        this.table.Clear();
        this.table = null;
    }
}
