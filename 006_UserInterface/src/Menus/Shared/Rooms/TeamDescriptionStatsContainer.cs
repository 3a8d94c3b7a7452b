/*
 * Holds four batting and four pitching TeamStatInfo slots, which TeamDescription reads through its
 * battingStat and pitchingStat properties.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using System.Collections.Generic;
using UserInterface.Menus.TeamStats;

namespace UserInterface.Menus.Shared.Rooms
{
    public class TeamDescriptionStatsContainer : MovieClip, IFastAccess
    {
        /// <summary>
        /// bat_stat_n backs battingStatN and ball_stat_n backs pitchingStatN in TeamDescription.
        /// </summary>
        public TeamStatInfo bat_stat_1;
        public TeamStatInfo bat_stat_2;
        public TeamStatInfo bat_stat_3;
        public TeamStatInfo bat_stat_4;

        public TeamStatInfo ball_stat_1;
        public TeamStatInfo ball_stat_2;
        public TeamStatInfo ball_stat_3;
        public TeamStatInfo ball_stat_4;




        #region IFastAccess implementation
        static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();

        void IFastAccess.SetFastValue(int token, int level, object value)
        {
           
        }
        #endregion
    }
}
