/*
 * Defines value types for describing a fielded team, all nested in BridgeData: a fielding-position
 * enum, a card rarity scale, and records for a team and for a single player.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace UserInterface
{
    public class BridgeData
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BridgeData() { }

        /// <summary>
        /// Values 0 through 8 are single positions, matching the nine PlayerData parameters of the
        /// FieldTeamData constructor. Infield (9) and Outfield (10) name groups of positions
        /// instead.
        /// </summary>
        public enum Position
        {
            Pitcher = 0,
            Catcher = 1,
            FirstBaseman = 2,
            SecondBaseman = 3,
            Shortstop = 4,
            ThirdBaseman = 5,
            RightFielder = 6,
            CenterFielder = 7,
            LeftFielder = 8,
            Infield = 9,
            Outfield = 10
        }

        /// <summary>
        /// Ranked from Common (0) to Diamond (4), so comparing the underlying integers orders the
        /// tiers: Gold (3) is greater than Silver (2).
        /// </summary>
        public enum CardRarity
        {
            Common = 0,
            Bronze = 1,
            Silver = 2,
            Gold = 3,
            Diamond = 4
        }

        public struct FieldTeamData
        {
            public string id;
            public uint primaryColor;
            public uint secondaryColor;

            /// <summary>
            /// The dictionary is a reference held inside a struct, so copying a FieldTeamData
            /// copies only the reference, and both copies share one dictionary. In a
            /// default-initialized struct this field is null.
            /// </summary>
            public Dictionary<Position, PlayerData> players;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public FieldTeamData(string id, uint primaryColor, uint secondaryColor, PlayerData pitcher, PlayerData catcher, PlayerData firstBaseman,
                                 PlayerData secondBaseman, PlayerData shortstop, PlayerData thirdBaseman, PlayerData rightFielder, PlayerData centerFielder,
                                 PlayerData leftFielder) : this() {}
        }

        public struct PlayerData
        {
            public string id;
            public Position position;
            public string name;
            /// <summary>
            /// No range check is made here, so any int is accepted, including zero and negative
            /// values.
            /// </summary>
            public int lineUpPosition;
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public PlayerData(string id, Position position, string name, int lineUpPosition) : this() {}
        }
    }
}
