using System;
using System.Collections.Generic;

namespace Game
{
    /// <summary>
    /// The kind of a super athlete event. GoalsProgression casts it straight to EventContainerMode,
    /// so each value is the number of the panel mode it shows.
    /// </summary>
    public enum SuperAthleteEventType
    {
        RivalBattle = 0, // EventContainerMode.EVENT
        Promotion = 5,   // EventContainerMode.Promotion
    }

    /// <summary>An athlete configuration a card is built from, known by its name.</summary>
    public class AthleteConfigDefinition
    {
        public string name;
    }

    /// <summary>The event's kind, end, id, clubs, card variant and rewards that the goals panel shows.</summary>
    public partial class SuperAthleteEventDescription
    {
        public SuperAthleteEventType type;
        public string guid;
        public DateTime endingDate;
        public bool cardSetHasCompatibleVariant;
        public AthleteConfigDefinition CompatibleAthleteConfigDefinition;
        public List<AthleteConfigDefinition> Clubs = new List<AthleteConfigDefinition>();
        public List<Reward> rewards = new List<Reward>();

        public class Reward
        {
            public CardDefinition cardDefinition;
        }

        /// <summary>The reward card: its name in the game service and its rarity.</summary>
        public class CardDefinition
        {
            public string gsCardName;
            public string rarity;
        }
    }
}
