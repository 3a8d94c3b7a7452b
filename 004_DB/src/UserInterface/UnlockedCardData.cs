/*
 * Describes a newly unlocked card of a given customization type. It holds the element, uniform and
 * athlete ids, the element and uniform objects, the display order and a path.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using DB;

namespace UserInterface
{
	public struct UnlockedCardData
	{
		public CustomizationType          customizationType;
		public AthleteCustomizationElement.ID   customizationElementId;
		public AthleteCustomizationElement customizationElement;
		public ClubsUniform.ID                  uniformId;
		public ClubsUniform                     uniform;
		public Athlete.ID						athleteId;
		public int                          orderShown;
		public string                       path;
	}
}
