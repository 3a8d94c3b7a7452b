/*
 * One row of an athlete list: position as an enum and as a localized id, athlete id and name, tier
 * frame and stars. It also has three pitch type slots, each with the stamina cost slot of the same
 * number.
 */
using Ixtarex.Engine;
using DB;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface;
using Game;

namespace UserInterface
{
	public partial struct AthleteListElementData
	{
		public FieldPositions			fieldPosition;
		public LocId					position;
		public Athlete.ID				athleteId;
		public string					athleteName;
		public string					tierFrame;
		public float					averageStars;
		public int						maxStars;
		public string					pitchType1;
		public string					pitchType2;
		public string					pitchType3;
		public int						staminaCost1;
		public int						staminaCost2;
		public int						staminaCost3;
	}
}
