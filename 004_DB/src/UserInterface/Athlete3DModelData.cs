/*
 * Bundles what is needed to build an athlete's 3D model. It holds ids for the athlete, club and
 * uniform, and flags for sex, home kit, pitcher or catcher role, handedness, ghost display and use
 * in the character menu. It also holds one customization element id for each worn item, from pants
 * to gloves.
 */
using DB;
using UserInterface;
using Game;

namespace UserInterface
{
	public struct Athlete3DModelData
	{
		public Athlete.ID				athleteId;
		public Club.ID					clubId;
		public ClubsUniform.ID			uniformId;
		public bool						isFemale;

		public bool 					homeKit;
		public bool 					isPitcher;
		public bool 					isCatcher;
		public bool 					isRightHanded;
		public bool 					isGhost;

		public bool 					isCharacterMenu;

		public AthleteCustomizationElement.ID          pantId;
		public AthleteCustomizationElement.ID          sleeveId;
		public AthleteCustomizationElement.ID          shoesId;
		public AthleteCustomizationElement.ID          mittId;
		public AthleteCustomizationElement.ID          eyeBlackId;
		public AthleteCustomizationElement.ID          batId;
		public AthleteCustomizationElement.ID          helmetId;
		public AthleteCustomizationElement.ID          glovesId;
	}
}
