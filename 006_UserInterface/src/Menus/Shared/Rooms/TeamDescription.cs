/*
 * A team description panel whose shown code runs its intro and outro animations. Show and Change
 * both play from "intro_start" with OnShown as the callback, and OnShown plays "intro_end". Hide
 * does the same with "outro_start" and "outro_end". The batting and pitching stat properties read
 * through to the eight slots of stats_container.
 */
using DB;
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Engine.UI.Flash.Display;
using System.Collections.Generic;
using UserInterface.Menus.Shared.Interactive;
using UserInterface.Menus.TeamStats;

namespace UserInterface.Menus.Shared.Rooms
{
    public partial class TeamDescription : MovieClip, IFastAccess
    {
        /// <summary>
        /// Supplies the eight stat slots that the battingStat and pitchingStat properties read.
        /// </summary>
        public TeamDescriptionStatsContainer stats_container;

        public MovieClip strengths;
        public MovieClip strengthsDesc;
        public MovieClip rival;
        public MovieClip rivalTeamName;

        List<TeamStatInfo> b_stats = new List<TeamStatInfo>();
        List<TeamStatInfo> p_stats = new List<TeamStatInfo>();

        const int MAX_STARS = 10;

        public TabButton btnStats;

        private const string ShowStartFrame = "intro_start";
        private const string ShowEndFrame = "intro_end";
        private const string HideStartFrame = "outro_start";
        private const string HideEndFrame = "outro_end";
        
        int m_strengthsDescFontSize;
        int m_rivalNameFontSize;

        /// <summary>
        /// Expression-bodied, so each read goes through stats_container at that moment and throws
        /// if the container is null.
        /// </summary>
        TeamStatInfo battingStat1 => stats_container.bat_stat_1;
        TeamStatInfo battingStat2 => stats_container.bat_stat_2;
        TeamStatInfo battingStat3 => stats_container.bat_stat_3;
        TeamStatInfo battingStat4 => stats_container.bat_stat_4;

        TeamStatInfo pitchingStat1 => stats_container.ball_stat_1;
        TeamStatInfo pitchingStat2 => stats_container.ball_stat_2;
        TeamStatInfo pitchingStat3 => stats_container.ball_stat_3;
        TeamStatInfo pitchingStat4 => stats_container.ball_stat_4;






        public void SetLanguage()
        {
        }

        public void Show(Club.ID clubID, Database database)
        {
            PlayFrame(ShowStartFrame, OnShown);
            // Each Show replaces btnStats' click handler with an empty one.
            btnStats.OnMouseClick = () =>
            {
            };
        }

        private void FixFontSize()
        {
        }

        /// <summary>
        /// Replays the same intro as Show but leaves btnStats' handler as it was.
        /// </summary>
        public void Change(Club.ID clubID)
        {
            PlayFrame(ShowStartFrame, OnShown);
        }

        public void Hide()
        {
            PlayFrame(HideStartFrame, OnHide);
        }

        void SetData(List<AthleteCardBaseData> data, Club.ID clubId, bool batter)
        {
        }


        /// <summary>
        /// Passed as Hide's callback so that the outro finishes on "outro_end".
        /// </summary>
        void OnHide(MovieClip movie)
        {
            PlayFrame(HideEndFrame);
        }

        void OnShown(MovieClip movie)
        {
            PlayFrame(ShowEndFrame);
        }





        #region IFastAccess implementation
        static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();

        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            // Token and level together form the lookup key, and a pair that is not in the map does
            // nothing.
            if (__FastAccessMap.TryGetValue(new FastTokenKey(token, level), out int index))
            {
                switch (index)
                {
                }
            }
        }
        #endregion
    }
}
