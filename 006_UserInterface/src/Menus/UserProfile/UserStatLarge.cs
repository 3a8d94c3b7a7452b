/*
 * Large user stat whose icon clip can be switched to one of five labeled frames. Title and value
 * come from UserStats.
 */
namespace UserInterface.Menus.UserProfile
{
    using Ixtarex.Aspects;
    using Ixtarex.Engine.UI.Flash.Display;
    using Ixtarex.Engine.UI.Flash.Geom;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class UserStatLarge : UserStats, IFastAccess
    {
        private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>{};

        public MovieClip background;
        public MovieClip icons;
        /// <summary>
        /// Frame labels in the icons clip, one for each StatType member.
        /// </summary>
        private const string WIN_FRAME = "wins";
        private const string LOSS_FRAME = "losses";
        private const string HOMERUN_FRAME = "homeruns";
        private const string PERCENTAGE_FRAME = "percentage";
        private const string HOMERUNDERBY_FRAME = "homerunDerby";

        public enum StatType
        {
            WINS,
            LOSSES,
            HOMERUNS,
            PERCENTAGE,
            HOMERUNDERBY
        }

        /// <summary>
        /// Sends the icon clip to the frame label matching type; a value outside the five cases
        /// leaves the frame unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetStatType(StatType type)
        {
            switch (type)
            {
                case StatType.WINS:
                    icons.Call("gotoAndStop", WIN_FRAME);
                    break;
                case StatType.LOSSES:
                    icons.Call("gotoAndStop", LOSS_FRAME);
                    break;
                case StatType.HOMERUNS:
                    icons.Call("gotoAndStop", HOMERUN_FRAME);
                    break;
                case StatType.PERCENTAGE:
                    icons.Call("gotoAndStop", PERCENTAGE_FRAME);
                    break;
                case StatType.HOMERUNDERBY:
                    icons.Call("gotoAndStop", HOMERUNDERBY_FRAME);
                    break;
            }
            // The icons are scaled to 0.64 on every call, whichever frame was chosen.
            icons.scale = new Point(0.64f, 0.64f);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UserStatLarge()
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
