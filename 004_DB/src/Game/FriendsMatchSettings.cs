/*
 * Serializable settings for a match among friends. They hold an innings count, a fatigue flag and
 * a HomeOrAway venue in private fields, with set-only properties and a constructor that takes
 * another instance.
 */
using DB;
using Ixtarex.Engine;
using Ixtarex.Util.Quantization.Serializable;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Game
{
    [Serializable]
    public class FriendsMatchSettings
    {
        private int m_innings;
        private bool m_fatigueEnable;
        private HomeOrAway m_gameVenue;

        public int Innings
        {
            set
            {
            }
        }

        public bool IsFatigueActive
        {
            set
            {
            }
        }

        public HomeOrAway Location
        {
            set
            {
            }
        }


        public FriendsMatchSettings()
        {

        }
        public FriendsMatchSettings(FriendsMatchSettings other)
        {

        }

    }
}
