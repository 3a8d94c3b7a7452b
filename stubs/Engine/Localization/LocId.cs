// Stand-in: the engine's localization id. An id is built from a numeric (hidden) id, from a key
// ("Table.Key" or a plain key) or from a table and a key. The engine's text tables are not here:
// hidden ids are not decoded. The text of an id is what TextSource gives for it (a plain hook that
// the game's localization may set); without one, or when it has none, the id gives back the key it
// was built from.
using System;
using System.Globalization;

namespace Ixtarex.Engine
{
    public sealed partial class LocId : IEquatable<LocId>
    {
        /// <summary>The id that names no text.</summary>
        public static readonly LocId NONE = new LocId(0);

        /// <summary>Gives the text of an id, or null when it has none. Null: ids give back their key.</summary>
        public static Func<LocId, string> TextSource { get; set; }

        public LocId(int id)
        {
            Id = id;
            Key = "0x" + id.ToString("x8", CultureInfo.InvariantCulture);
        }

        public LocId(string key)
        {
            Key = key ?? string.Empty;
        }

        public LocId(string table, string key)
        {
            Table = table;
            Key = string.IsNullOrEmpty(table) ? key : table + "." + key;
        }

        /// <summary>A key, and the id to use where the key has no text.</summary>
        public LocId(string key, LocId fallback) : this(key)
        {
            Fallback = fallback;
        }

        /// <summary>The numeric id it was built from (0 when built from a key).</summary>
        public int Id { get; }

        /// <summary>The key it was built from ("Table.Key" for a table and a key).</summary>
        public string Key { get; }
        public string key { get { return Key; } }

        public string Table { get; }

        public LocId Fallback { get; }

        public static LocId FromString(string key)
        {
            return new LocId(key);
        }

        /// <summary>The text of the id, with args put in its {0}, {1}... places.</summary>
        public LocalizedString GetLocalizedString(params object[] args)
        {
            var text = TextSource?.Invoke(this);
            if (text == null && Fallback != null)
                text = TextSource?.Invoke(Fallback);
            text ??= Key;
            if (args != null && args.Length > 0)
            {
                try { text = string.Format(CultureInfo.CurrentCulture, text, args); }
                catch (FormatException) { }
            }
            return new LocalizedString(this, text);
        }

        public override string ToString()
        {
            return Key;
        }

        public bool Equals(LocId other)
        {
            return other is not null && Id == other.Id && Key == other.Key;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as LocId);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(Id, Key);
        }

        public static bool operator ==(LocId a, LocId b)
        {
            return a is null ? b is null : a.Equals(b);
        }

        public static bool operator !=(LocId a, LocId b)
        {
            return !(a == b);
        }

        /// <summary>The generated string tables return their keys and ids as plain values.</summary>
        public static implicit operator LocId(string key)
        {
            return new LocId(key);
        }

        public static implicit operator LocId(uint id)
        {
            return new LocId(unchecked((int)id));
        }

        public static explicit operator LocId(int id)
        {
            return new LocId(id);
        }
    }
}
