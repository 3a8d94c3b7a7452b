/*
 * Shows a profile's star count, its rank name and the rank's icon frame.
 */
namespace UserInterface.Menus.UserProfile
{
    using Game;
    using Ixtarex.Aspects;
    using Ixtarex.Engine.UI.Flash.Display;
    using Ixtarex.Engine.UI.Flash.Text;
    using Ixtarex.Util;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public partial class UserProfileProgressRank : UserProfileProgress, IFastAccess
    {
        private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>{};

        private readonly MovieClip _icon;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UserProfileProgressRank()
        {
            _icon = getProperty("icon") as MovieClip;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(UserProfileCardData data, DatabaseUtils.RankInfo rankInfo)
        {
            TextfieldUtils.setText(_txtCount, data.CurrentStarCount.ToString());
            TextfieldUtils.setText(_txtLevel, rankInfo.rankName);
            // Names of 20 or more characters are replaced by their first 8 characters, written
            // with extra setText arguments. A 24-character name therefore shows only 8 characters,
            // while a 19-character name appears in full.
            if (rankInfo.rankName.Length >= 20)
            {
                TextfieldUtils.setText(_txtLevel, rankInfo.rankName.Substring(0,8), 3, 16, false, true);
            }
            // Rank Icon
            _icon.Call("gotoAndStop", rankInfo.rank);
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
