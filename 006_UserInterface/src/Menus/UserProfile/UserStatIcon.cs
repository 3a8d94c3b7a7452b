/*
 * Stat widget with an icon and a title. SetValue moves the icon to the frame given by the value.
 * For the team and rank subclasses it also looks up a matching title, and when the lookup fails it
 * shows "N/A" text with the icon hidden.
 */
namespace UserInterface.Menus.UserProfile
{
    using Game;
    using Ixtarex.Aspects;
    using Ixtarex.Casper.Display;
    using Ixtarex.Engine.UI.Flash.Display;
    using Ixtarex.Engine.UI.Flash.Text;
    using Ixtarex.Util;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using static UserInterface.Core.Utils;
    using UserInterface.Core;

    public partial class UserStatIcon : MovieClip, IFastAccess
    {
        private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>{};

        private readonly Textfield _txtTitle;
        private readonly MovieClip _icon;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UserStatIcon()
        {
            _txtTitle = getProperty("txtStatTitle") as Textfield;
            _icon = getProperty("icon") as MovieClip;
        }

        /// <summary>
        /// The reposition argument is not read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTitle(string value, bool reposition = false)
        {
            TextfieldUtils.setText(_txtTitle, value, 3, 45);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowIcon(bool value)
        {
            _icon.visible = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(int value)
        {
            // The frame is changed for every instance, before any lookup.
            _icon.Call("gotoAndStop", value);

            // The runtime type chooses the lookup: team instances use a team qualification level
            // and rank instances a rank found by value. A base UserStatIcon only changes its
            // frame.
            if (this is UserStatIconTeam) 
            {
                DatabaseUtils db = new DatabaseUtils();
                TeamStatsInfo teamInfo = db.GetTeamQualificationLevel(value);

                if (teamInfo != null)
                {
                    SetTitle(teamInfo.statsTitle);
                }
                else
                {
                    // The icon stays hidden after this, because SetValue never sets it visible
                    // again; only ShowIcon(true) does.
                    ShowIcon(false);
                    _txtTitle.text = I18N.Text(ResourceId.ID_MENU_STATS_NA);
                }
            }
            // Rank titles use the rank's profileName rather than its rankName.
            if (this is UserStatIconRank)
            {
                DatabaseUtils db = new DatabaseUtils();
                DatabaseUtils.RankInfo rankInfo = db.GetRankQualificationByCTS(value);
                
                if (rankInfo != null)
                {
                    TextfieldUtils.setText(_txtTitle, rankInfo.profileName);
                }
                else
                {
                    ShowIcon(false);
                    _txtTitle.text = I18N.Text(ResourceId.ID_MENU_STATS_NA);
                }
            }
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
