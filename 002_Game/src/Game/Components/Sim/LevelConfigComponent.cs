/*
 * Holds per-level setup for the simulation: starting bot counts per AI behaviour in a beginner set
 * and a regular set, lobby and level map bounds with their target objects, and beginner
 * grace-period settings. Each count property reads or writes one slot of an int array indexed by
 * the behaviour's enum value, so the editor shows named fields while the code works on arrays.
 * InitBehaviourData and InitBehaviourDataBeginner expand those counts into flat arrays with one
 * behaviour per bot. They must be called after the counts are set, and again if the counts change.
 */
using DBGame;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;
using System;
using System.ComponentModel;
using Component = Ixtarex.Engine.Component;

namespace Game.Components.Sim
{
    public class LevelConfigComponent : Component
    {
        /// <summary>
        /// Stays null until InitBehaviourDataBeginner runs, and is then ordered by enum value.
        /// </summary>
        public DBGame.AIBehaviours[] behaviourArrayBeginner;

        /// <summary>
        /// Casting the enum to an index finds the right slot only while AIBehaviours values run
        /// from zero without gaps. A value at or past the array length would throw
        /// IndexOutOfRangeException.
        /// </summary>
        [Category("BotTypesAtStart-BEGINNER")]
        public int AchieverBeginner { get { return numBotsOfTypeBeginner[(int)DBGame.AIBehaviours.Achiever]; } set { numBotsOfTypeBeginner[(int)DBGame.AIBehaviours.Achiever] = value; } }
        [Category("BotTypesAtStart-BEGINNER")]
        public int ExplorerBeginner { get { return numBotsOfTypeBeginner[(int)DBGame.AIBehaviours.Explorer]; } set { numBotsOfTypeBeginner[(int)DBGame.AIBehaviours.Explorer] = value; } }
        [Category("BotTypesAtStart-BEGINNER")]
        public int KillerBeginner { get { return numBotsOfTypeBeginner[(int)DBGame.AIBehaviours.Killer]; } set { numBotsOfTypeBeginner[(int)DBGame.AIBehaviours.Killer] = value; } }
        [Category("BotTypesAtStart-BEGINNER")]
        public int NoobBeginner { get { return numBotsOfTypeBeginner[(int)DBGame.AIBehaviours.Noob]; } set { numBotsOfTypeBeginner[(int)DBGame.AIBehaviours.Noob] = value; } }
        [Category("BotTypesAtStart-BEGINNER")]
        public int PlayerKillerBeginner { get { return numBotsOfTypeBeginner[(int)DBGame.AIBehaviours.PlayerKiller]; } set { numBotsOfTypeBeginner[(int)DBGame.AIBehaviours.PlayerKiller] = value; } }
        [Category("BotTypesAtStart-BEGINNER")]
        public int PlayerSeekerBeginner { get { return numBotsOfTypeBeginner[(int)DBGame.AIBehaviours.PlayerSeeker]; } set { numBotsOfTypeBeginner[(int)DBGame.AIBehaviours.PlayerSeeker] = value; } }
        [Category("BotTypesAtStart-BEGINNER")]
        public int SocializerBeginner { get { return numBotsOfTypeBeginner[(int)DBGame.AIBehaviours.Socializer]; } set { numBotsOfTypeBeginner[(int)DBGame.AIBehaviours.Socializer] = value; } }
        [Category("BotTypesAtStart-BEGINNER")]
        public int AvoidContactBeginner { get { return numBotsOfTypeBeginner[(int)DBGame.AIBehaviours.AvoidContact]; } set { numBotsOfTypeBeginner[(int)DBGame.AIBehaviours.AvoidContact] = value; } }
        [Category("BotTypesAtStart-BEGINNER")]
        public int BotHunterBeginner { get { return numBotsOfTypeBeginner[(int)DBGame.AIBehaviours.BotHunter]; } set { numBotsOfTypeBeginner[(int)DBGame.AIBehaviours.BotHunter] = value; } }
        [Category("BotTypesAtStart-BEGINNER")]
        public int LobbyBeginner { get { return numBotsOfTypeBeginner[(int)DBGame.AIBehaviours.Lobby]; } set { numBotsOfTypeBeginner[(int)DBGame.AIBehaviours.Lobby] = value; } }
        [Category("BotTypesAtStart-BEGINNER")]
        public int ScavengerBeginner { get { return numBotsOfTypeBeginner[(int)DBGame.AIBehaviours.Scavenger]; } set { numBotsOfTypeBeginner[(int)DBGame.AIBehaviours.Scavenger] = value; } }
        [Category("BotTypesAtStart-BEGINNER")]
        public int UnarmedBeginner { get { return numBotsOfTypeBeginner[(int)DBGame.AIBehaviours.Unarmed]; } set { numBotsOfTypeBeginner[(int)DBGame.AIBehaviours.Unarmed] = value; } }
        [Browsable(true)]
        [Category("BotTypesAtStart-BEGINNER"), InfoText]
        public string BotInfoBeginner
        {
            get
            {
                return String.Format("TotalBots: {0}\r\n", GetTotalNumBotsBeginner());
            }
        }

        /// <summary>
        /// Worked example: counts {2, 0, 1} for types 0, 1 and 2 give a total of 3 and the array
        /// [type 0, type 0, type 2].
        /// </summary>
        public void InitBehaviourDataBeginner()
        {
            // The array length comes from the summed counts, so every count is expected to be zero
            // or more. A negative count is skipped by the inner loop but still lowers the total,
            // so later writes can run past the end and throw.
            behaviourArrayBeginner = new DBGame.AIBehaviours[GetTotalNumBotsBeginner()];
            int index = 0;
            // Walking types in ascending order groups bots of the same behaviour together in the
            // output.
            for (int type = 0; type < numBotsOfTypeBeginner.Length; ++type)
            {
                for (int i = 0; i < numBotsOfTypeBeginner[type]; ++i)
                {
                    behaviourArrayBeginner[index] = (DBGame.AIBehaviours)type;
                    ++index;
                }
            }
        }

        /// <summary>
        /// Sums the beginner counts. An all-zero set yields 0, and the init method then produces an
        /// empty array rather than null.
        /// </summary>
        public int GetTotalNumBotsBeginner()
        {
            int result = 0;
            for (int i = 0; i < numBotsOfTypeBeginner.Length; ++i)
            {
                result += numBotsOfTypeBeginner[i];
            }
            return result;
        }

        [Category("MinimumLevelPlayerKillers")]
        public int MinLevelPlayerKillers { get; set; } = 2;

        /// <summary>
        /// Whole seconds; 60 gives a one-minute grace period.
        /// </summary>
        [Category("BeginnerModifiers")]
        public int BeginnerGracePeriodCountInSeconds { get; set; } = 60;
        [Category("BeginnerModifiers")]
        public int NumMatchesToApplyGracePeriod { get; set; } = 3;
        [Category("BeginnerModifiers")]
        public bool ApplyNumMatchesMultiplier { get; set; } = true;
        
        /// <summary>
        /// The length is taken from the number of enum members when the component is constructed,
        /// so each behaviour has one slot and every slot starts at zero.
        /// </summary>
        public int[] numBotsOfTypeBeginner = new int[Enum.GetValues(typeof(DBGame.AIBehaviours)).Length];

        /// <summary>
        /// The lobby and level bounds are independent pairs, each of a box and a GameObject that
        /// defaults to null until assigned.
        /// </summary>
        [Category("LobbyMapBounds")]
        public Ixtarex.Engine.AxisBox3 LobbyMapBounds { get; set; }
        [Category("LobbyMapBounds")]
        public GameObject LobbyTarget { get; set; }

        [Category("LevelMapBounds")]
        public Ixtarex.Engine.AxisBox3 LevelMapBounds { get; set; }
        [Category("LevelMapBounds")]
        public GameObject LevelTarget { get; set; }

        /// <summary>
        /// The regular counterpart of behaviourArrayBeginner; it is filled only by
        /// InitBehaviourData.
        /// </summary>
        public DBGame.AIBehaviours[] behaviourArray;

        /// <summary>
        /// These strings repeat the Category names used on the properties in this class.
        /// </summary>
        private const string CacheBotTypesAtStartBeginner = "BotTypesAtStart-BEGINNER";
        private const string CacheLobby = "LobbyMapBounds";
        private const string CacheLevel = "LevelMapBounds";
        private const string CacheBotTypesAtStart = "BotTypesAtStart";
        private const string CacheMinimumLevelPlayerKillers = "MinimumLevelPlayerKillers";
        private const string CacheBeginnerModifiers = "BeginnerModifiers";

        /// <summary>
        /// The regular set mirrors the beginner properties but reads and writes numBotsOfType, so
        /// editing one set never changes the other.
        /// </summary>
        [Category("BotTypesAtStart")]
        public int Achiever { get { return numBotsOfType[(int)DBGame.AIBehaviours.Achiever]; } set { numBotsOfType[(int)DBGame.AIBehaviours.Achiever] = value; } }
        [Category("BotTypesAtStart")]
        public int Explorer { get { return numBotsOfType[(int)DBGame.AIBehaviours.Explorer]; } set { numBotsOfType[(int)DBGame.AIBehaviours.Explorer] = value; } }
        [Category("BotTypesAtStart")]
        public int Killer { get { return numBotsOfType[(int)DBGame.AIBehaviours.Killer]; } set { numBotsOfType[(int)DBGame.AIBehaviours.Killer] = value; } }
        [Category("BotTypesAtStart")]
        public int Noob { get { return numBotsOfType[(int)DBGame.AIBehaviours.Noob]; } set { numBotsOfType[(int)DBGame.AIBehaviours.Noob] = value; } }
        [Category("BotTypesAtStart")]
        public int PlayerKiller { get { return numBotsOfType[(int)DBGame.AIBehaviours.PlayerKiller]; } set { numBotsOfType[(int)DBGame.AIBehaviours.PlayerKiller] = value; } }
        [Category("BotTypesAtStart")]
        public int PlayerSeeker { get { return numBotsOfType[(int)DBGame.AIBehaviours.PlayerSeeker]; } set { numBotsOfType[(int)DBGame.AIBehaviours.PlayerSeeker] = value; } }
        [Category("BotTypesAtStart")]
        public int Socializer { get { return numBotsOfType[(int)DBGame.AIBehaviours.Socializer]; } set { numBotsOfType[(int)DBGame.AIBehaviours.Socializer] = value; } }
        [Category("BotTypesAtStart")]
        public int AvoidContact { get { return numBotsOfType[(int)DBGame.AIBehaviours.AvoidContact]; } set { numBotsOfType[(int)DBGame.AIBehaviours.AvoidContact] = value; } }
        [Category("BotTypesAtStart")]
        public int BotHunter { get { return numBotsOfType[(int)DBGame.AIBehaviours.BotHunter]; } set { numBotsOfType[(int)DBGame.AIBehaviours.BotHunter] = value; } }
        [Category("BotTypesAtStart")]
        public int Lobby { get { return numBotsOfType[(int)DBGame.AIBehaviours.Lobby]; } set { numBotsOfType[(int)DBGame.AIBehaviours.Lobby] = value; } }
        [Category("BotTypesAtStart")]
        public int Scavenger { get { return numBotsOfType[(int)DBGame.AIBehaviours.Scavenger]; } set { numBotsOfType[(int)DBGame.AIBehaviours.Scavenger] = value; } }
        [Category("BotTypesAtStart")]
        public int Unarmed { get { return numBotsOfType[(int)DBGame.AIBehaviours.Unarmed]; } set { numBotsOfType[(int)DBGame.AIBehaviours.Unarmed] = value; } }
        [Browsable(true)]
        [Category("BotTypesAtStart"), InfoText]
        public string BotInfo
        {
            get
            {
                return String.Format("TotalBots: {0}\r\n", GetTotalNumBots());
            }
        }

        /// <summary>
        /// The same expansion as InitBehaviourDataBeginner, applied to numBotsOfType. Each call
        /// allocates a new array and replaces the reference held in behaviourArray.
        /// </summary>
        public void InitBehaviourData()
        {
            behaviourArray = new DBGame.AIBehaviours[GetTotalNumBots()];
            int index = 0;
            for (int type = 0; type < numBotsOfType.Length; ++type)
            {
                for (int i = 0; i < numBotsOfType[type]; ++i)
                {
                    behaviourArray[index] = (DBGame.AIBehaviours)type;
                    ++index;
                }
            }
        }

        /// <summary>
        /// The array is public, so code elsewhere can change counts without going through the named
        /// properties.
        /// </summary>
        public int[] numBotsOfType = new int[Enum.GetValues(typeof(DBGame.AIBehaviours)).Length];

        /// <summary>
        /// Because the properties read the array directly, this total always matches the values the
        /// editor shows.
        /// </summary>
        public int GetTotalNumBots()
        {
            int result = 0;
            for (int i = 0; i < numBotsOfType.Length; ++i)
            {
                result += numBotsOfType[i];
            }
            return result;
        }
    }
}
