/*
 * Holds one CSV record as an ordered list of strings, with indexer access, value-based equality
 * and a separator-joined text form. The constructors copy the given array, and the read-only one
 * wraps that copy so that writes through the indexer or Values throw.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

namespace Kent.Boogaart.KBCsv
{
    [Serializable]
    public abstract class RecordBase
    {
        /// <summary>
        /// Used only by ToString.
        /// </summary>
        public const char ValueSeparator = '•';

        private IList<string> _values;

        protected RecordBase()
        {
            _values = new List<string>();
        }

        protected RecordBase(string[] values)
            : this(values, false)
        {
        }

        protected RecordBase(string[] values, bool readOnly)
        {
            if (values == null)
            {
                throw new ArgumentNullException("values");
            }

            // Copies the array, so later changes to the caller's array do not reach the record.
            _values = new List<string>(values);

            if (readOnly)
            {
                _values = new ReadOnlyCollection<string>(_values);
            }
        }

        public string this[int index]
        {
            get { return _values[index]; }
            set { _values[index] = value; }
        }

        public IList<string> Values
        {
            get { return _values; }
        }

        /// <summary>
        /// ElementAtOrDefault gives null for any index outside the list, negative ones included,
        /// instead of throwing.
        /// </summary>
        public string GetValueOrNull(int index)
        {
            return _values.ElementAtOrDefault(index);
        }

        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(obj, this))
            {
                return true;
            }

            // A record of any RecordBase subclass can equal one of another subclass if their
            // values match.
            RecordBase other = obj as RecordBase;

            if (other == null)
            {
                return false;
            }

            if (_values.Count != other._values.Count)
            {
                return false;
            }

            for (int i = 0; i < _values.Count; i++)
            {
                // Compares strings ordinally, position by position.
                if (_values[i] != other._values[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Summing makes the hash ignore order; it stays consistent with Equals because equal
        /// records hold equal values.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 17;

            for (int i = 0; i < _values.Count; i++)
            {
                hash += _values[i].GetHashCode();
            }

            return hash;
        }

        /// <summary>
        /// Every value is followed by the separator, the last one too: ["a","b"] gives "a•b•", and
        /// an empty record gives "".
        /// </summary>
        public sealed override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            foreach (string value in _values)
            {
                builder.Append(value).Append(ValueSeparator);
            }

            return builder.ToString();
        }
    }
}
