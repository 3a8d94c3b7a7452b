/*
 * Gives the training screens the text keys of their stats. For batter and pitcher cards, it pairs
 * each listed stat's key with an athlete attribute. run, arm, hustle and durability appear in
 * neither map, and speed doubles as the batter map's key for BattingSpeed.
 */
using System.Collections.Generic;
using Ixtarex.Engine;
using Game;

namespace UserInterface.Menus.Training
{
    public static class Enums
    {
        /// <summary>The stats' names (text keys) and the stats the cards list for batters and pitchers.</summary>
        public static class Stats
        {
            /// <summary>
            /// Static initializers run in textual order, so speed is set before batterStatNames
            /// uses it; moving it below the map would put a default LocId in the map.
            /// </summary>
            public static readonly LocId speed = LocKey.SPEED;
            public static readonly LocId run = LocKey.RUN;
            public static readonly LocId arm = LocKey.ARM;
            public static readonly LocId hustle = LocKey.HUSTLE;
            public static readonly LocId durability = LocKey.DURABILITY;

            /// <summary>
            /// Keys must differ: the initializer calls Add, so a repeated key would throw when the
            /// class first initializes. readonly fixes only the reference, and Dictionary doesn't
            /// guarantee enumeration order.
            /// </summary>
            public static readonly Dictionary<LocId, AthleteAttributeType> batterStatNames = new Dictionary<LocId, AthleteAttributeType>
            {
                { LocKey.POWER, AthleteAttributeType.BattingPower },
                { LocKey.MECHANICS, AthleteAttributeType.BattingMechanics },
                { speed, AthleteAttributeType.BattingSpeed },
                { LocKey.FIELDING, AthleteAttributeType.Fielding },
            };

            public static readonly Dictionary<LocId, AthleteAttributeType> pitcherStatNames = new Dictionary<LocId, AthleteAttributeType>
            {
                { LocKey.CONTROL, AthleteAttributeType.PitchingControl },
                { LocKey.STAMINA, AthleteAttributeType.PitchingStamina },
                { LocKey.VELOCITY, AthleteAttributeType.PitchingVelocity },
            };
        }
    }
}
