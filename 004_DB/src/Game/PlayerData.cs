/*
 * Serializable player progress: league and progress points, and FTUE flags, both general and
 * career, for each of iOS, tvOS, macOS and Windows. It also has two one-off notification flags and
 * a whatsNew map from string keys to booleans.
 */
using Ixtarex.Engine;
using Ixtarex.Util.Serialization.Converters;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace Game
{
    [Serializable]
    public class PlayerData
    {
        public int leaguePoints;
        public int progressPoints;

        public bool hasPerformedFTUEOniOS;
        public bool hasPerformedFTUEOnTVOS;
        public bool hasPerformedFTUEOnMacOS;
        public bool hasPerformedFTUEOnWinOS;
        public bool hasPerformedCareerFTUEOniOS;
        public bool hasPerformedCareerFTUEOnTVOS;
        public bool hasPerformedCareerFTUEOnMacOS;
        public bool hasPerformedCareerFTUEOnWinOS;

        public bool hasRecievedCustomizationNotificationsAfterUpdate;

        public bool hasReceivedManualSettingsNotification;

        /// <summary>
        /// No initializer is declared, so the map is null after the parameterless constructor until
        /// something assigns it.
        /// </summary>
        public Dictionary<string,bool> whatsNew;

        public PlayerData()
        {
        }
        public PlayerData(PlayerData other)
        {
        }
    }
}
