/*
 * Empty subclass whose type makes UserStatIcon.SetValue use the rank lookup. Its fast-access hook
 * returns for every token, since the map has no entries.
 */
namespace UserInterface.Menus.UserProfile
{
    using Game;
    using Ixtarex.Aspects;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class UserStatIconRank : UserStatIcon, IFastAccess
    {
        private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>{};

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UserStatIconRank()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            if (!__FastAccessMap.TryGetValue(new FastTokenKey(token, ""), out int scopeLevel) || level != scopeLevel && value != null)
                return;
            switch(token)
            {
            }
        }
    }
}
