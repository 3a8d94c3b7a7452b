/*
 * Smaller variant of UserStats used in the profile menu's stat row. It adds only a fast-access
 * hook whose empty map rejects every token.
 */
namespace UserInterface.Menus.UserProfile
{
    using Ixtarex.Aspects;
    using Ixtarex.Engine.UI.Flash.Display;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class UserStatSmall : UserStats, IFastAccess
    {
        private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>{};

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UserStatSmall()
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
