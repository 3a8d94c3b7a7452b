/*
 * Pairs an athlete card with the training points it awards and whether the card is already owned.
 */
using DB;
using UserInterface;
using Game;
using UserInterface;

namespace UserInterface
{
	public struct AthleteCardRewardsData
	{
		public int trainingPoints;
		public bool isOwnedCard;
		public AthleteCardBaseData athleteCardData;
	}
}
