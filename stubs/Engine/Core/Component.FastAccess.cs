// Stand-in: the woven fast member access at the engine component's level. A woven component hands
// what is not its own to its base class; the component base has no woven members, so a token that
// reaches it is unknown (FastAccessException) and a key looked up from it has no token (0). A component
// that names IFastAccess without woven members of its own maps it to this level. FieldAccessMap sets the members of
// a type's own map; the woven dirty check of a synced member marks nothing (the replication compares values itself).
using Ixtarex.Aspects;

namespace Ixtarex.Engine
{
    public abstract partial class Component : IFastAccess
    {
        /// <summary>A counter the woven maps of components number their entries with.</summary>
        public static int MAX_SET_COUNT;

        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            __n93c51a8a61f0a7dde6eca4fe(token, level, value);
        }

        protected static int __ne3d4c169e652bd281002979e(FastTokenKey key, int level)
        {
            return 0;
        }

        protected static int init_FastAccessMap(FastTokenKey key, int level)
        {
            return __ne3d4c169e652bd281002979e(key, level);
        }

        protected static int TokenLookUp(FastTokenKey key, int level)
        {
            return __ne3d4c169e652bd281002979e(key, level);
        }

        protected static int GetFastTokenLevel(FastTokenKey key, int level)
        {
            return __ne3d4c169e652bd281002979e(key, level);
        }

        protected static int GetFastToken(FastTokenKey key, int level)
        {
            return __ne3d4c169e652bd281002979e(key, level);
        }

        protected void __n93c51a8a61f0a7dde6eca4fe(int token, int level, object value)
        {
            throw new FastAccessException(token);
        }

        protected object __n7e112281d370f3d69a0cd4d1(int token, int level)
        {
            throw new FastAccessException(token);
        }

        protected void SetFastValue(int token, int level, object value)
        {
            __n93c51a8a61f0a7dde6eca4fe(token, level, value);
        }

        protected object GetFastValue(int token, int level)
        {
            return __n7e112281d370f3d69a0cd4d1(token, level);
        }

        protected void Aspect_SetDirtyAndCheckChange<T>(int dirty, T oldValue, T newValue)
        {
        }

        /// <summary>The woven writer of the fields that the component's own type maps (its __FastAccessMap).</summary>
        protected FieldAccessMapWriter FieldAccessMap
        {
            get { return new FieldAccessMapWriter(this); }
        }

        public struct FieldAccessMapWriter
        {
            private readonly Component target;

            public FieldAccessMapWriter(Component target)
            {
                this.target = target;
            }

            /// <summary>Sets the member that token names in the target's type map (none where the type maps none).</summary>
            public void SetFastValue(int token, int level, object value)
            {
                var map = target.GetType().GetField("__FastAccessMap", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)?.GetValue(null) as System.Collections.Generic.Dictionary<FastTokenKey, int>;
                FastAccessUtility.FastAccess(target, ref map, token, level, value);
            }
        }
    }
}
