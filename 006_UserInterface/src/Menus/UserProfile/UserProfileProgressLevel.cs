/*
 * Shows a profile's star count and its level, written as "LV" followed by the level number.
 */
namespace UserInterface.Menus.UserProfile
{
    using Ixtarex.Aspects;
    using Ixtarex.Engine.UI.Flash.Display;
    using Ixtarex.Engine.UI.Flash.Text;
    using Ixtarex.Util;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using static UserInterface.Core.Utils;

    public class UserProfileProgressLevel : UserProfileProgress, IFastAccess
    {
        private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>{};

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UserProfileProgressLevel()
        {
        }

        /// <summary>
        /// For example, a profile with 37 stars and level 12 shows "37" and "LV 12".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(UserProfileCardData data)
        {
            TextfieldUtils.setText(_txtCount, data.CurrentStarCount.ToString());
            TextfieldUtils.setText(_txtLevel, string.Concat("LV ", data.currentLevel));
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
