/*
 * Maps each ActionPhase entry to a LocId built from the group string "ActionPhase" and a key
 * identical to the property name, creating a new value on every read. Related keys sit side by
 * side only by prefix: the Feedback, CallToAction, FTUE, Ordinal, Stat, Results and Performance
 * entries are interleaved. The class chooses none of them, so picking a variant, such as singular
 * versus plural kills, happens wherever the properties are read.
 */
using Ixtarex.Engine;

namespace Strings
{
	/// <summary>
	/// Every key literal matches its property name exactly. A rename must update the string as
	/// well, or the property keeps returning the old key.
	/// </summary>
	public class ActionPhase
	{
		/// <summary>
		/// RotateRight and RotateLeft are separate keys with no shared state, and nothing here
		/// decides which one applies.
		/// </summary>
		public static LocId RotateRight { get { return new LocId("ActionPhase", "RotateRight"); } }
		/// <summary>
		/// The FeedbackMaxedOut keys cover Damage, Agility, Health and Everything. The
		/// FeedbackLeveledUp keys cover only Health, Damage and Agility, so Everything has no
		/// LeveledUp counterpart.
		/// </summary>
		public static LocId FeedbackMaxedOutDamage { get { return new LocId("ActionPhase", "FeedbackMaxedOutDamage"); } }
		/// <summary>
		/// Five CallToActionWarningROD keys exist (Start, Half, Close, Imminent, Damage). The class
		/// attaches no order or timing to them.
		/// </summary>
		public static LocId CallToActionWarningRODImminent { get { return new LocId("ActionPhase", "CallToActionWarningRODImminent"); } }
		public static LocId StatRange { get { return new LocId("ActionPhase", "StatRange"); } }
		public static LocId Confirm { get { return new LocId("ActionPhase", "Confirm"); } }
		public static LocId CallToActionStartSpectating { get { return new LocId("ActionPhase", "CallToActionStartSpectating"); } }
		public static LocId CallToActionWarningRODHalf { get { return new LocId("ActionPhase", "CallToActionWarningRODHalf"); } }
		public static LocId FeedbackAchievementAllGear { get { return new LocId("ActionPhase", "FeedbackAchievementAllGear"); } }
		/// <summary>
		/// OrdinalFirst, OrdinalSecond, OrdinalThird and OrdinalDefault are four independent keys.
		/// Any mapping from a number to one of them is not done in this class.
		/// </summary>
		public static LocId OrdinalSecond { get { return new LocId("ActionPhase", "OrdinalSecond"); } }
		public static LocId OrdinalFirst { get { return new LocId("ActionPhase", "OrdinalFirst"); } }
		public static LocId RotateLeft { get { return new LocId("ActionPhase", "RotateLeft"); } }
		public static LocId FeedbackMaxedOutEverything { get { return new LocId("ActionPhase", "FeedbackMaxedOutEverything"); } }
		public static LocId FeedbackAchievementJumpPad { get { return new LocId("ActionPhase", "FeedbackAchievementJumpPad"); } }
		/// <summary>
		/// TrackTarget and TrackingTarget differ by one word and are distinct keys. Swapping one
		/// for the other returns a different entry with no compile error.
		/// </summary>
		public static LocId TrackTarget { get { return new LocId("ActionPhase", "TrackTarget"); } }
		public static LocId ResultsLoseTitle { get { return new LocId("ActionPhase", "ResultsLoseTitle"); } }
		public static LocId FTUEOrbs { get { return new LocId("ActionPhase", "FTUEOrbs"); } }
		public static LocId FTUEGear { get { return new LocId("ActionPhase", "FTUEGear"); } }
		public static LocId FeedbackLeveledUpHealth { get { return new LocId("ActionPhase", "FeedbackLeveledUpHealth"); } }
		public static LocId FeedbackLeveledUpDamage { get { return new LocId("ActionPhase", "FeedbackLeveledUpDamage"); } }
		/// <summary>
		/// StatDamage, StatRange and StatFireRate are declared apart from each other. Like every
		/// entry here, each carries only a key and no stat value.
		/// </summary>
		public static LocId StatDamage { get { return new LocId("ActionPhase", "StatDamage"); } }
		public static LocId CallToActionStartBattle { get { return new LocId("ActionPhase", "CallToActionStartBattle"); } }
		public static LocId ResultsWinTitle { get { return new LocId("ActionPhase", "ResultsWinTitle"); } }
		public static LocId CallToActionStartTraining { get { return new LocId("ActionPhase", "CallToActionStartTraining"); } }
		public static LocId PerformanceMediocre { get { return new LocId("ActionPhase", "PerformanceMediocre"); } }
		public static LocId FTUEWeaponFire { get { return new LocId("ActionPhase", "FTUEWeaponFire"); } }
		public static LocId CallToActionWaitingPlayersJoin { get { return new LocId("ActionPhase", "CallToActionWaitingPlayersJoin"); } }
		public static LocId ChestName { get { return new LocId("ActionPhase", "ChestName"); } }
		public static LocId FeedbackKilledEnemy { get { return new LocId("ActionPhase", "FeedbackKilledEnemy"); } }
		public static LocId CallToActionWinGame { get { return new LocId("ActionPhase", "CallToActionWinGame"); } }
		public static LocId FTUEWeaponAbility { get { return new LocId("ActionPhase", "FTUEWeaponAbility"); } }
		public static LocId FeedbackMaxedOutAgility { get { return new LocId("ActionPhase", "FeedbackMaxedOutAgility"); } }
		public static LocId ResultsDeathTitle { get { return new LocId("ActionPhase", "ResultsDeathTitle"); } }
		public static LocId StatFireRate { get { return new LocId("ActionPhase", "StatFireRate"); } }
		public static LocId FeedbackLeveledUpAgility { get { return new LocId("ActionPhase", "FeedbackLeveledUpAgility"); } }
		public static LocId FTUEGameStart { get { return new LocId("ActionPhase", "FTUEGameStart"); } }
		public static LocId FeedbackAchievementFinalTen { get { return new LocId("ActionPhase", "FeedbackAchievementFinalTen"); } }
		public static LocId FeedbackPickedUpConsumable { get { return new LocId("ActionPhase", "FeedbackPickedUpConsumable"); } }
		public static LocId ResultsSpectatorTitle { get { return new LocId("ActionPhase", "ResultsSpectatorTitle"); } }
		public static LocId CallToActionWarningRODStart { get { return new LocId("ActionPhase", "CallToActionWarningRODStart"); } }
		public static LocId CallToActionChooseStartPosition { get { return new LocId("ActionPhase", "CallToActionChooseStartPosition"); } }
		public static LocId CallToActionWarningRODClose { get { return new LocId("ActionPhase", "CallToActionWarningRODClose"); } }
		public static LocId FTUELootChest { get { return new LocId("ActionPhase", "FTUELootChest"); } }
		public static LocId FeedbackDeathByROD { get { return new LocId("ActionPhase", "FeedbackDeathByROD"); } }
		public static LocId Leave { get { return new LocId("ActionPhase", "Leave"); } }
		/// <summary>
		/// KillsSingular and KillsMultiple are separate keys, and this class does no count check.
		/// Choosing between them for a given count, such as 1 versus 5, happens wherever these
		/// properties are read.
		/// </summary>
		public static LocId KillsSingular { get { return new LocId("ActionPhase", "KillsSingular"); } }
		public static LocId Continue { get { return new LocId("ActionPhase", "Continue"); } }
		public static LocId OrdinalDefault { get { return new LocId("ActionPhase", "OrdinalDefault"); } }
		public static LocId OrdinalThird { get { return new LocId("ActionPhase", "OrdinalThird"); } }
		public static LocId PerformanceImpressive { get { return new LocId("ActionPhase", "PerformanceImpressive"); } }
		public static LocId SpectatingTimer { get { return new LocId("ActionPhase", "SpectatingTimer"); } }
		public static LocId CallToActionWarningRODDamage { get { return new LocId("ActionPhase", "CallToActionWarningRODDamage"); } }
		public static LocId FeedbackMaxedOutHealth { get { return new LocId("ActionPhase", "FeedbackMaxedOutHealth"); } }
		public static LocId PlayerDied { get { return new LocId("ActionPhase", "PlayerDied"); } }
		public static LocId FTUEJump { get { return new LocId("ActionPhase", "FTUEJump"); } }
		public static LocId CallToActionWarningLowHealth { get { return new LocId("ActionPhase", "CallToActionWarningLowHealth"); } }
		public static LocId FeedbackAchievementMonorails { get { return new LocId("ActionPhase", "FeedbackAchievementMonorails"); } }
		public static LocId KillsMultiple { get { return new LocId("ActionPhase", "KillsMultiple"); } }
		public static LocId FTUEMovement { get { return new LocId("ActionPhase", "FTUEMovement"); } }
		public static LocId Spectate { get { return new LocId("ActionPhase", "Spectate"); } }
		public static LocId PerformanceOutstanding { get { return new LocId("ActionPhase", "PerformanceOutstanding"); } }
		public static LocId TrackingTarget { get { return new LocId("ActionPhase", "TrackingTarget"); } }
		public static LocId CallToActionCountdown { get { return new LocId("ActionPhase", "CallToActionCountdown"); } }
		public static LocId FTUEChestOpen { get { return new LocId("ActionPhase", "FTUEChestOpen"); } }
		public static LocId FromTotal { get { return new LocId("ActionPhase", "FromTotal"); } }
		public static LocId FeedbackDeathByEnemy { get { return new LocId("ActionPhase", "FeedbackDeathByEnemy"); } }
		public static LocId FeedbackPickedUpEquipment { get { return new LocId("ActionPhase", "FeedbackPickedUpEquipment"); } }
		public static LocId FeedbackPickedUpWeapon { get { return new LocId("ActionPhase", "FeedbackPickedUpWeapon"); } }
		/// <summary>
		/// An entry appended after this one keeps the class consistent only if it uses
		/// "ActionPhase" as its group and its own property name as its key.
		/// </summary>
		public static LocId FeedbackNowSpectating { get { return new LocId("ActionPhase", "FeedbackNowSpectating"); } }
	}
}
