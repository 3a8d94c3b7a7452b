using UserInterface;

namespace Game
{
    public partial class AthleteCardData
    {
        /// <summary>
        /// The base data of a card shown from an athlete configuration (an event's promoted athlete or
        /// rival club): the configuration it refers to, the tier order and the four stat slots as given.
        /// card is the owned card's saved data, or null when the player does not own it.
        /// </summary>
        public static AthleteCardBaseData GetDataWithConfigDefinition(AthleteCardData card, AthleteConfigDefinition config,
            int tierOrder, int stat1, int stat2, int stat3, int stat4)
        {
            return new AthleteCardBaseData
            {
                configRef = config,
                tierOrder = tierOrder,
                stat1 = stat1,
                stat2 = stat2,
                stat3 = stat3,
                stat4 = stat4,
            };
        }
    }
}
