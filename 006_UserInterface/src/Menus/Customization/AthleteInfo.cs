/*
 * Fills an athlete card with a name line, a star rating and a tier frame on the card background.
 * Both SetData overloads do the same three steps from different sources. One takes ready card
 * details, and the other looks the athlete up by id through the store and progression managers.
 */
using DB;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Util;
using UserInterface.Menus.Shared.Rooms;

namespace UserInterface.Menus.Customization
{
    public partial class AthleteInfo : MovieClip
    {
        public StatsStarsBase averageStars;
        public MovieClip cardTierBackground;
        public Textfield athleteName;

        /// <summary>
        /// The star input is the total of every stat value, truncated to int. For example, stats of
        /// 3.5 and 2.8 add up to 6.3 and pass 6.
        /// </summary>
        public void SetData(AthleteCardDetailsData data)
        {
            var averageStats = 0f;

            athleteName.text = data.player.FirstName + " " + data.player.LastName.ToUpper();
            data.stats.ForEach(stat => averageStats += stat.Value);

            averageStars.SetCustomDetailedPanelStars((int)averageStats, false);
            cardTierBackground.gotoAndStop(data.lockProgression.Tier.ToString());
        }

        public void SetData(AthleteInfoData data)
        {
            var playerData = ServiceLocator.Instance.Resolve<StoreManager>().GetCharacter(data.athleteData.Id);
            // The last name is cut to at most 14 characters before upper-casing, so a 20-character
            // name keeps only its first 14 and a shorter name stays whole.
            var lastName = playerData.LastName.Substring(0, playerData.LastName.Length >= 14 ? 14 : playerData.LastName.Length);
            athleteName.text = playerData.FirstName + " " + lastName.ToUpper();
            var averageStats = 0f;
            data.athleteData.GetAttributes().ForEach(stat => averageStats += stat.Points);

            averageStars.SetCustomDetailedPanelStars((int)averageStats, false);
            var cardProgression = ServiceLocator.Instance.Resolve<ProgressionManager>().GetProgression<CardProgression>(data.athleteData.Id);
            cardTierBackground.gotoAndStop(cardProgression.Tier.ToString());
        }
    }
}
