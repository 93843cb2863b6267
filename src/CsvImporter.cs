/*
 * Turns CSV bytes into an array of objects of type T. ReadRows splits the text into rows of cells,
 * and Parser matches the header row to T's public fields once. Parser then fills a new T from each
 * later row, and ToValue converts each cell to its field's type. Conversion errors from Enum.Parse
 * or Convert.ChangeType are not caught, so one bad cell fails the whole table.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;

/// <summary>
/// Reads table rows from CSV text (UTF-8, comma separated, quoted fields may hold commas, quotes
/// and line breaks). The first line is the header. A field with [ColumnMapping] takes the first of
/// its header names that the file has; a field without one takes the column of its own name. A
/// missing or empty cell leaves the field's default.
/// </summary>
public static class CsvImporter
{
    public static T[] Parser<T>(byte[] bytes) where T : new()
    {
        // Trimming the byte-order mark keeps the first header cell matching its field name.
        List<List<string>> rows = ReadRows(Encoding.UTF8.GetString(bytes).TrimStart('\uFEFF'));
        List<T> ret = new List<T>();
        if (rows.Count == 0)
        {
            return ret.ToArray();
        }

        List<string> header = rows[0];
        List<KeyValuePair<FieldInfo, int>> columns = new List<KeyValuePair<FieldInfo, int>>();
        foreach (FieldInfo fi in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            ColumnMappingAttribute mapping = Attribute.GetCustomAttribute(fi, typeof(ColumnMappingAttribute)) as ColumnMappingAttribute;
            string[] names = mapping != null ? mapping.Names : new string[] { fi.Name };
            foreach (string name in names)
            {
                // Matching is exact and case-sensitive, and a repeated header name resolves to its
                // first column.
                int col = header.IndexOf(name);
                if (col >= 0)
                {
                    columns.Add(new KeyValuePair<FieldInfo, int>(fi, col));
                    // The first listed name present in the header wins, so each field maps to at
                    // most one column.
                    break;
                }
            }
        }

        for (int r = 1; r < rows.Count; ++r)
        {
            T row = new T();
            // Boxing once lets SetValue change a struct T in place, since setting on an unboxed
            // copy would be lost.
            object boxed = row;
            foreach (KeyValuePair<FieldInfo, int> column in columns)
            {
                // Rows shorter than the header skip their missing columns.
                if (column.Value < rows[r].Count && rows[r][column.Value].Length > 0)
                {
                    column.Key.SetValue(boxed, ToValue(rows[r][column.Value], column.Key.FieldType));
                }
            }
            ret.Add((T)boxed);
        }
        return ret.ToArray();
    }

    private static object ToValue(string text, Type type)
    {
        if (type == typeof(string))
        {
            return text;
        }
        if (type == typeof(bool))
        {
            // Only "1" or "true" in any case give true; "yes" gives false.
            return text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
        }
        if (type.IsEnum)
        {
            return Enum.Parse(type, text, true);
        }
        // The invariant culture makes "1.5" parse with a decimal point regardless of device
        // locale.
        return Convert.ChangeType(text.Trim(), type, CultureInfo.InvariantCulture);
    }

    private static List<List<string>> ReadRows(string text)
    {
        List<List<string>> rows = new List<List<string>>();
        List<string> row = new List<string>();
        StringBuilder cell = new StringBuilder();
        bool quoted = false;
        for (int i = 0; i < text.Length; ++i)
        {
            char c = text[i];
            if (quoted)
            {
                // Inside quotes a doubled quote is one literal quote, so "a""b" yields a"b.
                if (c == '"' && i + 1 < text.Length && text[i + 1] == '"')
                {
                    cell.Append('"');
                    ++i;
                }
                else if (c == '"')
                {
                    quoted = false;
                }
                else
                {
                    cell.Append(c);
                }
            }
            else if (c == '"')
            {
                quoted = true;
            }
            else if (c == ',')
            {
                row.Add(cell.ToString());
                cell.Length = 0;
            }
            else if (c == '\n' || c == '\r')
            {
                // CRLF counts as one line break, so Windows files do not produce an empty row
                // between lines.
                if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                {
                    ++i;
                }
                row.Add(cell.ToString());
                cell.Length = 0;
                rows.Add(row);
                row = new List<string>();
            }
            else
            {
                cell.Append(c);
            }
        }
        // This keeps a last line that has no trailing newline, while a trailing newline adds no
        // empty row.
        if (cell.Length > 0 || row.Count > 0)
        {
            row.Add(cell.ToString());
            rows.Add(row);
        }
        return rows;
    }
}
