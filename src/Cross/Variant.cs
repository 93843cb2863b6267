/*
 * A tagged value whose single mode field decides which of its storage fields are live; every mode
 * change goes through Reset, which nulls all of them, so switching modes drops the old contents
 * unless the converter copied them out first. Indexer setters switch modes implicitly: a string
 * key turns a scalar, array or int-keyed Variant into a hashed dictionary, and an int key turns a
 * scalar or empty Variant into an int-keyed one. Reads never throw on a missing key or index; they
 * return null, which the implicit conversions turn into 0, false or null. mergeFrom writes through
 * the same indexers, so the target's own mode rules decide where merged entries land.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Cross
{
    /// <summary>
    /// The game's dynamic value: a scalar (bool, integer, float, string, Point or any object), an
    /// array, or a dictionary. String-keyed dictionaries come in two modes: hashed (setToDct,
    /// read through _udct) and ordered (useDct, read through StrKeys and _dct, which stay in
    /// insertion order). Int-keyed dictionaries (setToIntkeyDct) are hashed and read through
    /// _uintdct. A key that is not there reads as null.
    /// </summary>
    public class Variant
    {
        /// <summary>
        /// None is held only by a Variant made with the empty constructor; every other mode is
        /// entered through Reset.
        /// </summary>
        private enum Mode { None, Value, Array, Dct, UDct, IntDct }

        /// <summary>
        /// Code must test this before touching m_list, m_keys, m_index, m_udct or m_intdct, since
        /// only the fields of the current mode are non-null.
        /// </summary>
        private Mode m_mode = Mode.None;
        private object m_val;
        private List<Variant> m_list;                    // Array: the items; Dct: the values
        private List<string> m_keys;                     // Dct: the keys, in the order of m_list
        /// <summary>
        /// m_keys, m_list and m_index grow together in the string setter, and nothing in this class
        /// removes an entry, so stored positions never shift.
        /// </summary>
        private Dictionary<string, int> m_index;         // Dct: key to its place in m_list
        private Dictionary<string, Variant> m_udct;      // UDct
        private Dictionary<int, Variant> m_intdct;       // IntDct

        public Variant()
        {
        }

        /// <summary>
        /// Each of these goes through the _val setter, so the new Variant is in Value mode.
        /// </summary>
        public Variant(int val) { _val = val; }
        public Variant(uint val) { _val = val; }
        public Variant(string val) { _val = val; }
        public Variant(bool val) { _val = val; }
        public Variant(float val) { _val = val; }
        public Variant(Delegate val) { _val = val; }

        // ---- modes ----

        public bool isArr { get { return m_mode == Mode.Array; } }
        /// <summary>
        /// isDct covers all three dictionary modes, isudct only the two string-keyed ones.
        /// </summary>
        public bool isDct { get { return m_mode == Mode.Dct || m_mode == Mode.UDct || m_mode == Mode.IntDct; } }
        public bool isudct { get { return m_mode == Mode.Dct || m_mode == Mode.UDct; } }
        public bool isIntkeyDct { get { return m_mode == Mode.IntDct; } }

        /// <summary>
        /// this[Variant] relies on this: a string "5" is not an integer, so it is used as the
        /// string key "5".
        /// </summary>
        public bool isInteger
        {
            get { return isSignedInteger || m_val is uint || m_val is ushort || m_val is byte || m_val is ulong; }
        }

        public bool isSignedInteger
        {
            get { return m_val is int || m_val is short || m_val is long || m_val is sbyte; }
        }

        /// <summary>Hashed string-keyed mode. String dictionary entries are kept; anything else is cleared.</summary>
        public void setToDct()
        {
            if (m_mode == Mode.UDct)
                return;
            Dictionary<string, Variant> dct = new Dictionary<string, Variant>();
            // Ordered entries are copied into the hash before Reset clears them; their order is
            // lost.
            if (m_mode == Mode.Dct)
            {
                for (int i = 0; i < m_keys.Count; ++i)
                    dct[m_keys[i]] = m_list[i];
            }
            Reset(Mode.UDct);
            m_udct = dct;
        }

        /// <summary>Ordered string-keyed mode. String dictionary entries are kept; anything else is cleared.</summary>
        public void useDct()
        {
            if (m_mode == Mode.Dct)
                return;
            // The hashed table is kept aside because Reset nulls m_udct.
            Dictionary<string, Variant> old = m_mode == Mode.UDct ? m_udct : null;
            Reset(Mode.Dct);
            m_list = new List<Variant>();
            m_keys = new List<string>();
            m_index = new Dictionary<string, int>();
            if (old != null)
            {
                // Re-adding through the indexer fills keys, index and list together, in the hash
                // table's enumeration order.
                foreach (KeyValuePair<string, Variant> pair in old)
                    this[pair.Key] = pair.Value;
            }
        }

        public void setToIntkeyDct()
        {
            setToIntkeyDct(0);
        }

        /// <summary>Int-keyed mode, with room for size entries. Int dictionary entries are kept.</summary>
        public void setToIntkeyDct(int size)
        {
            // An array, scalar or string-keyed dictionary turned int-keyed loses its contents.
            if (m_mode == Mode.IntDct)
                return;
            Reset(Mode.IntDct);
            m_intdct = new Dictionary<int, Variant>(size);
        }

        private void Reset(Mode mode)
        {
            m_mode = mode;
            m_val = null;
            m_list = null;
            m_keys = null;
            m_index = null;
            m_udct = null;
            m_intdct = null;
        }

        // ---- containers ----

        /// <summary>The values of an array, or of a dictionary (as the shopping activities' items and a limit break's attribute value, WuxunBroken.cs:298, are read).</summary>
        public List<Variant> _arr { get { return _dct; } }

        /// <summary>The values of an array or of a dictionary, in the order of StrKeys or IntKeys; null for a scalar.</summary>
        public List<Variant> _dct
        {
            get
            {
                switch (m_mode)
                {
                    // The live list is returned, so a caller who changes it changes this Variant,
                    // and for Dct mode can leave m_keys and m_index out of step.
                    case Mode.Array:
                    case Mode.Dct:
                        return m_list;
                    // Hashed modes return a fresh copy, so changing it changes nothing here.
                    case Mode.UDct:
                        return new List<Variant>(m_udct.Values);
                    case Mode.IntDct:
                        return new List<Variant>(m_intdct.Values);
                }
                return null;
            }
        }

        public List<Variant> _intDct { get { return _dct; } }
        /// <summary>
        /// Null in every mode but UDct, ordered Dct included; _uintdct is likewise null outside
        /// IntDct.
        /// </summary>
        public Dictionary<string, Variant> _udct { get { return m_udct; } }
        public Dictionary<int, Variant> _uintdct { get { return m_intdct; } }

        public List<string> StrKeys
        {
            get
            {
                // The live key list, in insertion order.
                if (m_mode == Mode.Dct)
                    return m_keys;
                if (m_mode == Mode.UDct)
                    return new List<string>(m_udct.Keys);
                // Arrays, scalars and int-keyed dictionaries give an empty list, never null.
                return new List<string>();
            }
        }

        public List<int> IntKeys
        {
            get { return m_mode == Mode.IntDct ? new List<int>(m_intdct.Keys) : new List<int>(); }
        }

        public int Count
        {
            get
            {
                // Scalars and empty Variants count 0.
                switch (m_mode)
                {
                    case Mode.Array:
                    case Mode.Dct:
                        return m_list.Count;
                    case Mode.UDct:
                        return m_udct.Count;
                    case Mode.IntDct:
                        return m_intdct.Count;
                }
                return 0;
            }
        }

        public int Length { get { return Count; } }

        public Variant this[string key]
        {
            get
            {
                Variant ret = null;
                int idx;
                switch (m_mode)
                {
                    case Mode.Dct:
                        if (m_index.TryGetValue(key, out idx))
                            ret = m_list[idx];
                        break;
                    case Mode.UDct:
                        m_udct.TryGetValue(key, out ret);
                        break;
                    case Mode.IntDct:
                        // A numeric string finds its int key, so "12" reads entry 12; any other
                        // string reads null.
                        if (int.TryParse(key, out idx))
                            m_intdct.TryGetValue(idx, out ret);
                        break;
                }
                return ret;
            }
            set
            {
                int idx;
                // A non-numeric key on an int-keyed dictionary falls through to setToDct, whose
                // Reset drops all int entries: {1:a} set with "x" leaves only x.
                if (m_mode == Mode.IntDct && int.TryParse(key, out idx))
                {
                    m_intdct[idx] = value;
                    return;
                }
                // A scalar, array or empty Variant becomes a hashed dictionary here, losing its
                // old value.
                if (m_mode != Mode.Dct && m_mode != Mode.UDct)
                    setToDct();
                if (m_mode == Mode.UDct)
                {
                    m_udct[key] = value;
                }
                else if (m_index.TryGetValue(key, out idx))
                {
                    m_list[idx] = value;
                }
                else
                {
                    // The index is recorded before the Add, so it equals the new item's position.
                    m_index[key] = m_list.Count;
                    m_keys.Add(key);
                    m_list.Add(value);
                }
            }
        }

        /// <summary>An array reads by index; a dictionary by key.</summary>
        public Variant this[int key]
        {
            get
            {
                Variant ret = null;
                if (m_mode == Mode.Array)
                {
                    // An index outside the array reads null rather than throwing.
                    if (key >= 0 && key < m_list.Count)
                        ret = m_list[key];
                }
                else if (m_mode == Mode.IntDct)
                {
                    m_intdct.TryGetValue(key, out ret);
                }
                else if (isudct)
                {
                    // String-keyed dictionaries read the decimal text, so 3 reads key "3".
                    ret = this[key.ToString()];
                }
                return ret;
            }
            set
            {
                if (m_mode == Mode.Array)
                {
                    // key equal to Count appends; any other key out of range makes the List
                    // indexer throw.
                    if (key == m_list.Count)
                        m_list.Add(value);
                    else
                        m_list[key] = value;
                    return;
                }
                // String-keyed dictionaries store int keys as text, so setting 3 writes "3".
                if (isudct)
                {
                    this[key.ToString()] = value;
                    return;
                }
                // A scalar or empty Variant becomes int-keyed; an int-keyed one keeps its entries.
                setToIntkeyDct();
                m_intdct[key] = value;
            }
        }

        public Variant this[uint key]
        {
            get { return this[(int)key]; }
            set { this[(int)key] = value; }
        }

        public Variant this[Variant key]
        {
            // Only integer scalars go to the int indexer; any other key is read through _str, so a
            // float 2.5 is the key "2.5", and a null key throws.
            get { return key.isInteger ? this[key._int] : this[key._str]; }
            set
            {
                if (key.isInteger)
                    this[key._int] = value;
                else
                    this[key._str] = value;
            }
        }

        public bool ContainsKey(string key)
        {
            int idx;
            // Arrays, scalars and empty Variants hold no string keys.
            switch (m_mode)
            {
                case Mode.Dct:
                    return m_index.ContainsKey(key);
                case Mode.UDct:
                    return m_udct.ContainsKey(key);
                case Mode.IntDct:
                    return int.TryParse(key, out idx) && m_intdct.ContainsKey(idx);
            }
            return false;
        }

        /// <summary>
        /// An array checks the index range; string-keyed dictionaries test the decimal text.
        /// </summary>
        public bool ContainsKey(int key)
        {
            if (m_mode == Mode.Array)
                return key >= 0 && key < m_list.Count;
            if (m_mode == Mode.IntDct)
                return m_intdct.ContainsKey(key);
            return ContainsKey(key.ToString());
        }

        /// <summary>Array mode; a Variant that is not an array becomes an empty one.</summary>
        public void setToArr()
        {
            if (m_mode == Mode.Array)
                return;
            // A scalar or dictionary is discarded, so pushBack on one leaves a one-item array.
            Reset(Mode.Array);
            m_list = new List<Variant>();
        }

        /// <summary>Appends to an array; a Variant that is not one becomes an empty array first.</summary>
        public void pushBack(Variant val)
        {
            setToArr();
            m_list.Add(val);
        }

        public void Add(string key, Variant val)
        {
            this[key] = val;
        }

        /// <summary>
        /// Copies the entries of other over this one (an array's items are appended) and returns
        /// this. An empty Variant takes the mode of other.
        /// </summary>
        public Variant mergeFrom(Variant other)
        {
            if (other == null)
                return this;
            // Merged values are the same Variant objects as in other, not copies.
            switch (other.m_mode)
            {
                case Mode.Array:
                    // pushBack turns a dictionary or scalar target into an array first, losing its
                    // entries.
                    foreach (Variant item in other.m_list)
                        pushBack(item);
                    break;
                case Mode.Dct:
                case Mode.UDct:
                    // A target already in another mode keeps it, and the string setter turns a
                    // scalar or array target into a hashed dictionary.
                    if (m_mode == Mode.None)
                    {
                        if (other.m_mode == Mode.Dct)
                            useDct();
                        else
                            setToDct();
                    }
                    // The keys and values line up: both follow insertion order for Dct, and both
                    // enumerate the same unchanged hash table for UDct.
                    List<string> keys = other.StrKeys;
                    List<Variant> vals = other._dct;
                    for (int i = 0; i < keys.Count; ++i)
                        this[keys[i]] = vals[i];
                    break;
                case Mode.IntDct:
                    // Through this[int] a string-keyed target stores these under their decimal
                    // text.
                    foreach (KeyValuePair<int, Variant> pair in other.m_intdct)
                        this[pair.Key] = pair.Value;
                    break;
                // An empty other (None) falls through every case and changes nothing.
                case Mode.Value:
                    _val = other.m_val;
                    break;
            }
            return this;
        }

        // ---- values ----

        /// <summary>The scalar; null for a container. Setting it makes this Variant a scalar.</summary>
        public object _val
        {
            get { return m_val; }
            set
            {
                // Setting a scalar discards any container contents.
                Reset(Mode.Value);
                m_val = value;
            }
        }

        public int _int
        {
            get { return (int)ToLong(); }
            set { _val = value; }
        }

        public uint _uint { get { return (uint)ToLong(); } }
        public int _int32 { get { return _int; } }
        public uint _uint32 { get { return _uint; } }
        public long _int64 { get { return ToLong(); } }
        public float _float { get { return (float)_double; } }

        public double _double
        {
            get
            {
                // Parsing uses the invariant culture, so "1.5" reads the same on every device
                // locale; an unparsable string gives 0.
                if (m_val is string)
                {
                    double d;
                    double.TryParse((string)m_val, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
                    return d;
                }
                if (m_val is bool)
                    return (bool)m_val ? 1 : 0;
                // A null or non-convertible value, such as a Point, a delegate or a container's
                // null, gives 0.
                if (m_val is IConvertible)
                    return Convert.ToDouble(m_val, CultureInfo.InvariantCulture);
                return 0;
            }
        }

        public bool _bool
        {
            get
            {
                // Besides true and any-case "true", a value is true when it is numerically
                // non-zero: "1" is true, "false" and "yes" read 0 and so are false.
                if (m_val is bool)
                    return (bool)m_val;
                string s = m_val as string;
                if (s != null && string.Equals(s, "true", StringComparison.OrdinalIgnoreCase))
                    return true;
                return _double != 0;
            }
            set { _val = value; }
        }

        public string _str
        {
            get
            {
                // Containers have no scalar, so they read as an empty string.
                if (m_val == null)
                    return string.Empty;
                if (m_val is IConvertible)
                    return Convert.ToString(m_val, CultureInfo.InvariantCulture);
                return m_val.ToString();
            }
        }

        /// <summary>
        /// Null unless the scalar is a Point.
        /// </summary>
        public Point _point { get { return m_val as Point; } }

        private long ToLong()
        {
            // A string that is not a whole number falls through to _double and is truncated: "3.7"
            // fails long.TryParse and returns (long)3.7 = 3.
            if (m_val is string)
            {
                long l;
                if (long.TryParse((string)m_val, NumberStyles.Integer, CultureInfo.InvariantCulture, out l))
                    return l;
            }
            else if (m_val is ulong || m_val is uint || m_val is ushort || m_val is byte)
            {
                return (long)Convert.ToUInt64(m_val);
            }
            else if (isSignedInteger)
            {
                // Anything else, such as a float 2.9 or a bool, reaches the last line: 2.9 gives
                // 2, true gives 1.
                return Convert.ToInt64(m_val);
            }
            return (long)_double;
        }

        public override string ToString()
        {
            return _str;
        }

        // ---- conversions (a null Variant gives the type's default) ----

        public static implicit operator Variant(string val) { return (object)val == null ? null : new Variant(val); }
        public static implicit operator Variant(int val) { return new Variant(val); }
        public static implicit operator Variant(uint val) { return new Variant(val); }
        public static implicit operator Variant(bool val) { return new Variant(val); }
        public static implicit operator Variant(float val) { return new Variant(val); }
        /// <summary>
        /// These types have no constructor here, so the object initializer stores them through
        /// _val.
        /// </summary>
        public static implicit operator Variant(double val) { return new Variant() { _val = val }; }
        public static implicit operator Variant(long val) { return new Variant() { _val = val }; }
        public static implicit operator Variant(short val) { return new Variant() { _val = val }; }
        public static implicit operator Variant(ushort val) { return new Variant() { _val = val }; }
        public static implicit operator Variant(byte val) { return new Variant() { _val = val }; }
        /// <summary>
        /// A null Point gives a null Variant, not an empty one.
        /// </summary>
        public static implicit operator Variant(Point val) { return val == null ? null : new Variant() { _val = val }; }

        /// <summary>
        /// Since a missing key reads null, assigning dct["missing"] to an int gives 0.
        /// </summary>
        public static implicit operator int(Variant v) { return v == null ? 0 : v._int; }
        public static implicit operator uint(Variant v) { return v == null ? 0 : v._uint; }
        public static implicit operator long(Variant v) { return v == null ? 0 : v._int64; }
        public static implicit operator ushort(Variant v) { return v == null ? (ushort)0 : (ushort)v._int64; }
        public static implicit operator float(Variant v) { return v == null ? 0 : v._float; }
        public static implicit operator bool(Variant v) { return v != null && v._bool; }
        /// <summary>
        /// A null Variant gives null, while a container gives an empty string.
        /// </summary>
        public static implicit operator string(Variant v) { return v == null ? null : v._str; }
        public static implicit operator Point(Variant v) { return v == null ? null : v._point; }
        /// <summary>
        /// This is _dct, so an array converts to its live list.
        /// </summary>
        public static implicit operator List<Variant>(Variant v) { return v == null ? null : v._dct; }
    }
}
