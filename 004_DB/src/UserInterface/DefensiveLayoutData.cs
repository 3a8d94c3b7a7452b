/*
 * Holds the defensive layout as one athlete row per slot: designated hitter, catcher, pitcher,
 * four infield spots and three outfielders. All ten rows are structs, so none of them can be null.
 */
using DB;
using Ixtarex.Engine;
using Game;


namespace UserInterface
{
	public struct DefensiveLayoutData
	{
		public AthleteListElementData designatedHitter;
		public AthleteListElementData catcher;
		public AthleteListElementData pitcher;
		public AthleteListElementData firstBase;
		public AthleteListElementData secondBase;
		public AthleteListElementData shortStop;
		public AthleteListElementData thirdBase;
		public AthleteListElementData leftFielder;
		public AthleteListElementData centerFielder;
		public AthleteListElementData rightFielder;
	}
}
