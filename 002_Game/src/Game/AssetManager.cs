/*
 * Declares a component that holds lists of per-team, per-pitch, per-stat and per-tier records,
 * plus a static Instance accessor. Each record type wraps one key value, and the team record also
 * carries a Material.
 */
using Ixtarex.Util;
using Ixtarex.Engine;

using System.Collections.Generic;
using System;
using System.Runtime.CompilerServices;
using DB;

namespace Game
{
    public class AssetManager : Component
    {
        /// <summary>
        /// Links a home or away side to the Material used for it.
        /// </summary>
        public class TeamInfo
        {
            public HomeOrAway m_team;

            public Material m_material;
        }

        public List<TeamInfo> m_teamsInfo;

        public class PitchInfo
        {
            public PitchTypes m_pitch;
        }
        public List<PitchInfo> m_pitchInfo;

        /// <summary>
        /// Of the four nested record types, only StatInfo is marked Serializable.
        /// </summary>
        [Serializable]
        public class StatInfo
        {
            public Stat m_stat;
        }
        public List<StatInfo> m_statInfo;

        /// <summary>
        /// Declares no members, so its entries carry no data.
        /// </summary>
        public class TierInfo
        { }
        public List<TierInfo> m_tierInfo;

        private static AssetManager s_instance = null;

        
        /// <summary>
        /// Get-only auto-property with its own storage, distinct from s_instance, which starts as
        /// null.
        /// </summary>
        public static AssetManager Instance { 
            [VisitableMethod(Token = 33387, Level = 8)] get;
        }

        [VisitableMethod(Token = 33388, Level = 8)]
        protected override void OnCreate()
        {
        }
    }
}
