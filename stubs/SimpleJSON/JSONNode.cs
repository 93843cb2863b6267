// Stand-in for the SimpleJSON library: a read-only JSON tree (JSONClass for objects, JSONArray for
// arrays, JSONData for values) whose parsing is done by System.Text.Json. A key or index that is
// not there gives a node that compares equal to null and reads as "" and 0.
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;

namespace SimpleJSON
{
    public abstract class JSONNode
    {
        public virtual JSONNode this[int index] { get { return JSONData.Missing; } }

        public virtual JSONNode this[string key] { get { return JSONData.Missing; } }

        public virtual string Value { get { return ""; } }

        public virtual int Count { get { return 0; } }

        public int AsInt
        {
            get
            {
                int i;
                if (int.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
                    return i;
                double d;
                if (double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                    return (int)d;
                return 0;
            }
        }

        public JSONClass AsObject { get { return this as JSONClass; } }

        internal virtual bool IsNull { get { return false; } }

        /// <summary>
        /// Returns the tree of a JSON object or array, or null when the text is anything else
        /// (empty, a bare value, or not JSON at all).
        /// </summary>
        public static JSONNode Parse(string aJSON)
        {
            if (string.IsNullOrEmpty(aJSON))
                return null;
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(aJSON))
                {
                    JsonValueKind kind = doc.RootElement.ValueKind;
                    if (kind != JsonValueKind.Object && kind != JsonValueKind.Array)
                        return null;
                    return From(doc.RootElement);
                }
            }
            catch (JsonException)
            {
                return null;
            }
        }

        static JSONNode From(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    var obj = new JSONClass();
                    foreach (JsonProperty p in e.EnumerateObject())
                        obj.Set(p.Name, From(p.Value));
                    return obj;
                case JsonValueKind.Array:
                    var array = new JSONArray();
                    foreach (JsonElement item in e.EnumerateArray())
                        array.Add(From(item));
                    return array;
                case JsonValueKind.String:
                    return new JSONData(e.GetString());
                case JsonValueKind.Null:
                    return new JSONData(null);
                default:
                    // Numbers keep their text; true and false read as "true" and "false".
                    return new JSONData(e.GetRawText());
            }
        }

        public static implicit operator JSONNode(string s)
        {
            return s == null ? null : new JSONData(s);
        }

        public static implicit operator string(JSONNode d)
        {
            return d == null ? null : d.Value;
        }

        public static bool operator ==(JSONNode a, object b)
        {
            if (b == null)
                return ReferenceEquals(a, null) || a.IsNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(JSONNode a, object b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return this == obj;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>A JSON object; its members keep their order, so [int] reads the i-th value.</summary>
    public class JSONClass : JSONNode
    {
        readonly Dictionary<string, int> index = new Dictionary<string, int>();
        readonly List<JSONNode> values = new List<JSONNode>();

        public override JSONNode this[int aIndex]
        {
            get { return aIndex >= 0 && aIndex < values.Count ? values[aIndex] : JSONData.Missing; }
        }

        public override JSONNode this[string aKey]
        {
            get
            {
                int i;
                return aKey != null && index.TryGetValue(aKey, out i) ? values[i] : JSONData.Missing;
            }
        }

        public override int Count { get { return values.Count; } }

        internal void Set(string key, JSONNode value)
        {
            int i;
            if (index.TryGetValue(key, out i))
            {
                values[i] = value;
            }
            else
            {
                index[key] = values.Count;
                values.Add(value);
            }
        }
    }

    public class JSONArray : JSONNode
    {
        readonly List<JSONNode> list = new List<JSONNode>();

        public override JSONNode this[int aIndex]
        {
            get { return aIndex >= 0 && aIndex < list.Count ? list[aIndex] : JSONData.Missing; }
        }

        public override int Count { get { return list.Count; } }

        internal void Add(JSONNode item)
        {
            list.Add(item);
        }
    }

    /// <summary>A string, number or boolean; a JSON null or a missing member has no value.</summary>
    public class JSONData : JSONNode
    {
        internal static readonly JSONData Missing = new JSONData(null);

        readonly string data;

        public JSONData(string aData)
        {
            data = aData;
        }

        public override string Value { get { return data ?? ""; } }

        internal override bool IsNull { get { return data == null; } }
    }
}
