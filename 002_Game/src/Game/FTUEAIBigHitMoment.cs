using Ixtarex.Engine;
using Ixtarex.Templates;
using Ixtarex.Util;

namespace Game
{
	/// <summary>
	/// NOT CURRENTLY TRIGGERED UNLESS ITS BEING USED MANUALLY!
	/// You can apply perks based on how a game event affects an Athlete
	/// Instead of an onHit event, simply change the string to OnMiss
	///
	/// Example Usage:
	/// 	First choose a target and author PerkPropertyConfig that will stack on top of the athletes at start of match stats
	/// 	perk_property_change: non-affect, additive, add low
	///		OR
	/// 	perk_property_change: affect, percentage, multiply by 1.1
	///
	/// 	Then you can apply that overlay to either the batter or pitcher
	/// 	By giving it a target parameter
	/// 	athlete_param: batter, pitcher, merged_defense, merged_offense
	///
	/// 	For example this captures fsp's9 for the pitcher and the month 2 perk and overrides perk_property_change
	///		perk_type: overlay
	///		overlay: fsp9
	///		athlete_param: pitcher
	///		perk_property_change: non-affect, additive, add low
	/// </summary>
	public class FTUEAIBigHitMoment : BallHitEventMomentConfig
	{
		/// <summary>
		/// Ties this moment to the tutorial big-hit event instead of the base class's trigger.
		/// Changing this string changes which event applies the perk overlay.
		/// </summary>
		public override string TriggerOnGameEvent
		{
			get { return GameEvent.PFTUE_SEQUENCE_BIG_HIT.ToString(); }
		}
	}
}
