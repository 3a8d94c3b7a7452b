// Stand-in: the engine's fast member access. The engine's template loader sets and reads a
// component's values by token (an index in the type's FastAccess map) and level (0 for the type's
// own members, 1 for its base type's, and so on).
using System.Collections.Generic;

namespace Ixtarex.Aspects
{
    public interface IFastAccess
    {
        void SetFastValue(int token, int level, object value);

        object GetFastValue(int token, int level);

        /// <summary>The type's tokens by key; null where the type builds none.</summary>
        IDictionary<FastTokenKey, int> FastAccessMap { get { return null; } }
    }
}
