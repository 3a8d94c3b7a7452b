// Stand-in: the engine's fast member access. The engine's template loader sets and reads a
// component's values by token (an index in the type's FastAccess map) and level (0 for the type's
// own members, 1 for its base type's, and so on).
using System.Collections.Generic;
using System.Reflection;

namespace Ixtarex.Aspects
{
    public interface IFastAccess
    {
        void SetFastValue(int token, int level, object value);

        /// <summary>Reads a value by token; a type that generates no getter has none to read.</summary>
        object GetFastValue(int token, int level)
        {
            throw new FastAccessException(token);
        }

        /// <summary>The type's tokens by key; null where the type builds none.</summary>
        IDictionary<FastTokenKey, int> FastAccessMap { get { return null; } }

        /// <summary>Sets a value by its key: the key's token in the type's map, where the map holds it.</summary>
        void SetFastValue(FastTokenKey key, int level, object value)
        {
            var map = FastAccessMap ?? GetType().GetField("__FastAccessMap", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)?.GetValue(null) as IDictionary<FastTokenKey, int>;
            if (map != null && map.TryGetValue(key, out var token))
                SetFastValue(token, level, value);
        }
    }
}
