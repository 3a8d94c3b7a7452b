/*
 * Defines what a customization card can stand for: an athlete customization item, a club uniform
 * or an athlete. The card data holds both item and uniform as an id and an object, along with
 * display order, audio, path, locked text and league name. It also has flags for in use, unlocked,
 * new and reward.
 */
using Ixtarex.Engine;
using DB;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface;
using Game;

namespace UserInterface
{
	public enum CustomizationType
	{
		AthleteCustomization,
		ClubUniform,
		Athlete,
	}

	public partial struct CustomizationCardData
	{
		public CustomizationType          customizationType;
		public AthleteCustomizationElement.ID   customizationElementId;
		public AthleteCustomizationElement customizationElement;
		public ClubsUniform.ID                  uniformId;
		public ClubsUniform                     uniform;
		public int                          orderShown;
		public AudioID						audioId;
		public string                       path;
		public bool                         isInUse;
		public bool                         isUnlocked;
		public string                       lockedText;
		public string						leagueName;
		public bool                         isNew;
		public bool							isReward;
	}
}
