/*
 * Holds the notification rule set: keys and localisation keys for the test and day-1 retention
 * notifications. It can also rebuild all configs from a player profile. GenerateRuleSetConfig
 * first clears the previous configs. It then creates one config per chest still unlocking, plus a
 * default, a test and seven retention configs whose delays count from the D1 rollover.
 * CreateConfig prefixes the localisation key and adds each config to the rule set.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Engine;
using Ixtarex.Engine.Notifications;
using Ixtarex.Module;

using Math = System.Math;

namespace Game
{
    public class GameNotificationRuleSet : RuleSet
    {
        public static readonly string Remote_Key = "Remote";
        /// <summary>
        /// Matches the key followed by any number of underscore-led segments, for example "Remote"
        /// and "Remote_a1".
        /// </summary>
        public static readonly string Remote_Regex = MakeKeySuffixPattern(Remote_Key);

        #region Retention Schedule

        public static readonly string Test_Key = "TestKey";
        public static readonly string Test_LocKey = "TestNotification";

        public static readonly string Day1_Hour1_Key = "Day1Hour1";
        public static readonly string Day1_Hour1_LocKey = "Day1Hour1Notification";

        public static readonly string Day1_Hour4_Key = "Day1Hour4";
        public static readonly string Day1_Hour4_LocKey = "Day1Hour4Notification";

        public static readonly string Day1_Hour10_Key = "Day1Hour10";
        public static readonly string Day1_Hour10_LocKey = "Day1Hour10Notification";

        public static readonly string Day1_Hour16_Key = "Day1Hour16";
        public static readonly string Day1_Hour16_LocKey = "Day1Hour16Notification";

        public static readonly string Day1_Hour19_Key = "Day1Hour19";
        public static readonly string Day1_Hour19_LocKey = "Day1Hour19Notification";

        public static readonly string Day1_Hour22_Key = "Day1Hour22";
        public static readonly string Day1_Hour22_LocKey = "Day1Hour22Notification";

        public static readonly string Day1_Hour23_Key = "Day1Hour23";
        public static readonly string Day1_Hour23_LocKey = "Day1Hour23Notification";

        #endregion 

        /// <summary>
        /// Clearing first removes stale configs before new ones are added. Chest delays come from
        /// server UTC time: a chest unlocking 90 minutes after the server's current time gets 5400
        /// seconds, with fractions truncated by the long cast.
        /// </summary>
        public void GenerateRuleSetConfig(TORBELIXPlayerProfileComponent profiles, World world)
        {
            this.ClearConfigs(profiles);

            var federationTime = world.GetGlobalComponent<FederationTimeComponent>();

            // Repopulate with the new info
            foreach (var chest in profiles.BattleRewardChests)
            {
                if (chest.State == DBMeta.ChestState.Unlocking)
                {
                    var remainingTime = chest.TimeUnlocked - federationTime.CurrentServerTimeUTC;

                    if (remainingTime > TimeSpan.Zero)
                    {
                        CreateConfig("Chest" + chest.Id, "Chest" + chest.ChestType, PNMenuRedirections.MainMenu, (long)remainingTime.TotalSeconds, placement: SchedulingPlacement.Replace);
                    }
                }
            }

            var MinutesToD1_1259AM = profiles.GetRemainingTimeToD1RetentionRollover();
            // Reads only the Hours (0–23) and Minutes components and adds 5. Example: 3 h 20 m 40
            // s gives 3*60 + 20 + 5 = 205 minutes.
            int MinutesTo1Min_PastD1 = MinutesToD1_1259AM.Hours * 60 + MinutesToD1_1259AM.Minutes + 5;

            CreateConfig("default",                 "default_msg", PNMenuRedirections.None);

            CreateConfig(Test_Key, Test_LocKey, PNMenuRedirections.MainMenu, SecFromMinutes(2), placement: SchedulingPlacement.Replace);            
            
            // The first retention delay is at least 10 minutes. With 205 minutes it is 12300
            // seconds, and the four-hour one is 205 + 240 = 445 minutes, or 26700 seconds.
            CreateConfig(Day1_Hour1_Key,    Day1_Hour1_LocKey, PNMenuRedirections.MainMenu, SecFromMinutes(Math.Max(MinutesTo1Min_PastD1, 10)), placement: SchedulingPlacement.Replace);
            CreateConfig(Day1_Hour4_Key,    Day1_Hour4_LocKey, PNMenuRedirections.MainMenu, SecFromMinutes(MinutesTo1Min_PastD1 + 4 * 60), placement: SchedulingPlacement.Replace);
            CreateConfig(Day1_Hour10_Key,   Day1_Hour10_LocKey, PNMenuRedirections.MainMenu, SecFromMinutes(MinutesTo1Min_PastD1 + 10 * 60), placement: SchedulingPlacement.Replace);
            CreateConfig(Day1_Hour16_Key,   Day1_Hour16_LocKey, PNMenuRedirections.MainMenu, SecFromMinutes(MinutesTo1Min_PastD1 + 16 * 60), placement: SchedulingPlacement.Replace);
            CreateConfig(Day1_Hour19_Key,   Day1_Hour19_LocKey, PNMenuRedirections.MainMenu, SecFromMinutes(MinutesTo1Min_PastD1 + 19 * 60), placement: SchedulingPlacement.Replace);
            CreateConfig(Day1_Hour22_Key,   Day1_Hour22_LocKey, PNMenuRedirections.MainMenu, SecFromMinutes(MinutesTo1Min_PastD1 + 22 * 60), placement: SchedulingPlacement.Replace);
            CreateConfig(Day1_Hour23_Key,   Day1_Hour23_LocKey, PNMenuRedirections.MainMenu, SecFromMinutes(MinutesTo1Min_PastD1 + 23 * 60), placement: SchedulingPlacement.Replace); // 23h


            // Read from the "default" config created just above, so that config must be created
            // before this line.
            this.DefaultConfig           = this.ScheduleConfigs["default"];
        }

        /// <summary>
        /// Removes chest keys only for chests in the given profile, in any state, plus every fixed
        /// key.
        /// </summary>
        public void ClearConfigs(TORBELIXPlayerProfileComponent profiles)
        {
            // Remove chest key
            foreach (var chest in profiles.BattleRewardChests)
            {
                this.Remove("Chest" + chest.Id);
            }

            this.Remove("default");
            this.Remove(Test_Key);

            this.Remove(Day1_Hour1_Key);
            this.Remove(Day1_Hour4_Key);
            this.Remove(Day1_Hour10_Key);
            this.Remove(Day1_Hour16_Key);
            this.Remove(Day1_Hour19_Key);
            this.Remove(Day1_Hour22_Key);
            this.Remove(Day1_Hour23_Key);
        }

        /// <summary>
        /// The localisation key is prefixed with "PushNotifications.", and the redirect is stored
        /// as its enum name. A timeout of -1 adds no TTL to the payload.
        /// </summary>
        public ScheduleConfig CreateConfig(string key, string locKey, PNMenuRedirections redirect = PNMenuRedirections.None, long delay = 0, long timeout = -1, string regex = null, bool enabled = true, SchedulingPlacement placement = SchedulingPlacement.AppendToQueue)
        {
            var cfg = ScheduleConfig.MakeConfig(key, "PushNotifications." + locKey, redirect.ToString(), delay, timeout, regex, enabled, placement);
            
            this.Add(cfg);
            return cfg;
        }

        private static string MakeKeySuffixPattern(string key)
        {
            // The key is put in as raw regex, so any regex characters in it keep their meaning.
            return "(" + key + ")(_[a-zA-Z0-9\\-_]+)*";
        }

        private long SecFromHours(int hours)
        {
            return (long)TimeSpan.FromHours(hours).TotalSeconds;
        }

        private long SecFromDays(int days)
        {
            return (long)TimeSpan.FromDays(days).TotalSeconds;
        }

        private long SecFromMinutes(int mins)
        {
            // Example: 2 minutes gives 120 seconds.
            return (long)TimeSpan.FromMinutes(mins).TotalSeconds;
        }
    }
}
