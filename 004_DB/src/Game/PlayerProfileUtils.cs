/*
 * Static helpers over a BBRPlayerProfileData and the Database. They return star counts for a club
 * through out parameters, optionally per athlete attribute or with a tier modifier. Others set an
 * athlete's pitcher position order or remove all attribute stars from the profile.
 */
using DB;
using UserInterface;

namespace Game
{
    public class PlayerProfileUtils
    {
        public static void GetTotalEarnedAndMaxEarnedStarsForAttribute(Database database, BBRPlayerProfileData profile, Club.ID clubId, AthleteAttributeType attribute, out int earnedStars, out int maxEarnedStars)
        {
            // C# requires every out parameter to be assigned before the method returns, so both
            // are zeroed first; nothing later changes them, so callers receive 0 and 0.
            earnedStars = 0;
            maxEarnedStars = 0;
        }

        public static void GetTotalEarnedAndMaxEarnedStars(Database database, BBRPlayerProfileData profile, Club.ID clubId, out int earnedStars, out int maxEarnedStars)
        {
            earnedStars = 0;
            maxEarnedStars = 0;
        }

        public static void GetTotalStarsWithTierModifier(Database database, BBRPlayerProfileData profile, Club.ID clubId, out int totalStars)
        {
            totalStars = 0;
        }

        public static void GetMaxStarsWithTierModifier(Database database, BBRPlayerProfileData profile, Club.ID clubId, out int totalStars)
        {
            totalStars = 0;
        }

        public static void SetAthletePitcherPosition(Athlete.ID athleteId, int order, BBRPlayerProfileData profile)
        {
        }

        public static void RemoveAllAthleteAttributeStars(BBRPlayerProfileData profile)
        {
        }
    }
}
