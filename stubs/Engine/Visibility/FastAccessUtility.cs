// Stand-in: the engine's generic FastAccess writer, for types whose generated SetFastValue hands
// the work on: it sets the field or property that the token names in the type's map.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ixtarex.Aspects;

namespace Ixtarex.Engine
{
    public static class FastAccessUtility
    {
        /// <summary>At level 0, sets the member of target that map names with token; other levels belong to base types that keep no values here.</summary>
        public static void FastAccess<T>(T target, ref Dictionary<FastTokenKey, int> map, int token, int level, object value)
        {
            if (level != 0 || map == null)
                return;
            var key = map.FirstOrDefault(p => p.Value == token);
            if (key.Key.Name == null)
                throw new FastAccessException(token);
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                var property = type.GetProperty(key.Key.Name, flags | BindingFlags.DeclaredOnly);
                if (property != null && property.CanWrite)
                {
                    property.SetValue(target, value);
                    return;
                }
                var field = type.GetField(key.Key.Name, flags | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    field.SetValue(target, value);
                    return;
                }
            }
            throw new FastAccessException(token);
        }
    }
}
