/*
 * Marks a TeamStatInfo as a team rating stat and adds only a fast-access hook. Because its map is
 * empty, SetFastValue returns at the guard for every token.
 */
namespace UserInterface.Menus.TeamStats
{
    using Game;
    using Ixtarex.Aspects;
    using Ixtarex.Engine.UI.Flash.Display;
    using Ixtarex.Engine.UI.Flash.Text;
    using Ixtarex.Util;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class TeamRatingStat : TeamStatInfo, IFastAccess
    {
        private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>{};

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TeamRatingStat()
        {
        }

        /// <summary>
        /// The guard lets a token through only when it is in the map and either its level matches
        /// or value is null.
        /// </summary>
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
