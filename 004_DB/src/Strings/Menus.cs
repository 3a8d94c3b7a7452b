/*
 * Exposes 140 static, get-only properties of type LocId on the partial class Menus, which other
 * code reads through the type name, as in Menus.ButtonPlay. Nothing here assigns a value. Each
 * property therefore keeps the default value of LocId until a property initializer or a static
 * constructor of Menus sets its read-only backing field. The language allows that only while the
 * type is being initialized, so every value is fixed before any caller can read it.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.Math;


namespace Strings
{
    /// <summary>
    /// Holds only static members, so an instance of this class carries no state and callers reach
    /// the identifiers through the type name. Its other part, the table in use, is 006's Strings/Menus.cs.
    /// </summary>
    public partial class Menus
    {
        /// <summary>
        /// Being get-only, each property compiles to a read-only static backing field. Code outside
        /// Menus can read it but never assign it. Inside Menus, only an initializer or the static
        /// constructor can set it. Changing a value therefore means changing that assignment, not
        /// adding a setter call somewhere else.
        /// </summary>
        public static LocId ButtonSelectTeam { get; }
        public static LocId PauseMenuMessage { get; }
        public static LocId ButtonConnectivity { get; }
        public static LocId SubmenuClubManagementTitle { get; }
        public static LocId ButtonHelpDescription { get; }
        public static LocId ButtonPracticeDescription { get; }
        public static LocId Cancelling { get; }
        /// <summary>
        /// PerkInfo members such as this one are separate properties from the shorter Perk ones
        /// further down. For example, PerkInfoBatterSpeedBooster here and PerkBatterSpeedBooster
        /// near the end can hold different LocId values, and changing one leaves the other
        /// untouched.
        /// </summary>
        public static LocId PerkInfoBatterSpeedBooster { get; }
        public static LocId PerkSlotText { get; }
        public static LocId ButtonStrategyDescription { get; }
        public static LocId SubmenuOptionsTitle { get; }
        public static LocId RunningTabName { get; }
        public static LocId PerkInfoBatterAllStatsBooster { get; }
        /// <summary>
        /// StartsIn and EventsStartsIn are distinct members, as are EndsIn and EventEndsIn below.
        /// Nothing here links them, so a caller gets exactly the one it names and must pick the one
        /// whose value it needs.
        /// </summary>
        public static LocId StartsIn { get; }
        public static LocId ButtonStateLocked { get; }
        /// <summary>
        /// Callers must write this name exactly as it stands, including the lower-case first
        /// letter, because C# member names are case-sensitive. Renaming it breaks every reference
        /// to it.
        /// </summary>
        public static LocId icloudSavesLabel { get; }
        public static LocId ButtonLeague { get; }
        public static LocId ButtonSettingsDescription { get; }
        public static LocId SpareBenchTitle { get; }
        public static LocId FindingOpponent { get; }
        public static LocId ButtonHelp { get; }
        public static LocId PerkInfoBatterFieldingAndContactBooster { get; }
        public static LocId ButtonLeaderboards { get; }
        public static LocId ReconnectFail { get; }
        public static LocId ReconnectDesc { get; }
        public static LocId SubmenuPlayTitle { get; }
        public static LocId ButtonLobbyDescription { get; }
        public static LocId ButtonEyeBlack { get; }
        public static LocId EventsStartsIn { get; }
        /// <summary>
        /// Paired names such as ButtonCustomization and ButtonCustomizationDescription are two
        /// independent properties. An entry that needs both a label and a description needs two
        /// declarations, and each needs its own assignment in Menus.
        /// </summary>
        public static LocId ButtonCustomization { get; }
        public static LocId Connecting { get; }
        public static LocId ButtonBats { get; }
        public static LocId PerkScreenName { get; }
        public static LocId ButtonLineUp { get; }
        public static LocId ButtonTeamRating { get; }
        public static LocId ButtonStateRemove { get; }
        public static LocId SearchGame { get; }
        public static LocId ButtonContinue { get; }
        public static LocId PerkInfoBatterFieldingBooster { get; }
        public static LocId ButtonStrategy { get; }
        public static LocId ButtonArcade { get; }
        public static LocId ButtonAutoAssignAll { get; }
        public static LocId ButtonTeam { get; }
        public static LocId SwitcherText { get; }
        public static LocId ButtonInformationDescription { get; }
        public static LocId ButtonResume { get; }
        public static LocId ButtonPlay { get; }
        /// <summary>
        /// This member, like PerkInfoBatterSpeedAfterBund and BallisticBashSublitle, is referenced
        /// by its exact spelling. Renaming any property here changes the public surface of Menus,
        /// and every caller must be updated in the same change, or the build fails where the old
        /// name is used.
        /// </summary>
        public static LocId PerkInfoBatterTeamStatstBooster { get; }
        public static LocId ButtonNext { get; }
        public static LocId ButtonStateAdd { get; }
        public static LocId PerkInfoBatterSpeedAfterBund { get; }
        public static LocId PitchesWithRedTrails { get; }
        public static LocId SubmenuArcadeTitle { get; }
        public static LocId ButtonMitt { get; }
        public static LocId ButtonQuickPlayDescription { get; }
        public static LocId ButtonCareer { get; }
        public static LocId BallisticBashSublitle { get; }
        public static LocId PerkInfoPitcherStaminaAndVelocity { get; }
        public static LocId PitchesWithYellowTrails { get; }
        public static LocId BattleRoyale { get; }
        public static LocId ClassicMode { get; }
        public static LocId ButtonFriends { get; }
        public static LocId OngoingRisingStarTitle { get; }
        public static LocId FieldingTabName { get; }
        public static LocId ButtonRanked { get; }
        public static LocId ButtonPractice { get; }
        public static LocId ButtonOptions { get; }
        public static LocId ButtonNewGame { get; }
        public static LocId PerkInfoPitcherVelocityAndControl { get; }
        public static LocId PerkInfoPitcherFieldingAndControlBooster { get; }
        public static LocId ButtonAutoAssign { get; }
        public static LocId WillBeBackSoon { get; }
        public static LocId EventEndsIn { get; }
        public static LocId EndsIn { get; }
        /// <summary>
        /// Declaration order carries no meaning, because properties are resolved by name. Moving
        /// lines around changes neither the values nor the callers, and a new property can go
        /// anywhere inside the class body.
        /// </summary>
        public static LocId SelectStadium { get; }
        public static LocId ButtonPlayDescription { get; }
        public static LocId ButtonLeagueDescription { get; }
        public static LocId ButtonStatistics { get; }
        public static LocId PitchingTabName { get; }
        public static LocId PerkInfoPitcherControlAndStaminaBooster { get; }
        public static LocId ButtonPantStyle { get; }
        public static LocId ButtonDeleteSave { get; }
        public static LocId ButtonConnectivityDescription { get; }
        public static LocId ButtonAchievements { get; }
        public static LocId ButtonStore { get; }
        public static LocId ButtonFriendsDescription { get; }
        public static LocId BattingTabName { get; }
        public static LocId ButtonHelmet { get; }
        public static LocId LastSessionLabel { get; }
        public static LocId ButtonTeamSelect { get; }
        public static LocId ButtonInformation { get; }
        public static LocId ButtonLineUpDescription { get; }
        public static LocId SubmenuTeamRating { get; }
        public static LocId CurrentTeam { get; }
        public static LocId ButtonCustomizationDescription { get; }
        public static LocId ButtonLevel { get; }
        public static LocId PerkUnlockNotification { get; }
        public static LocId PerkInfoBatterContactBooster { get; }
        public static LocId SwapInStrategyTitle { get; }
        public static LocId ButtonCompressionSleeve { get; }
        public static LocId TitleLoadGame { get; }
        public static LocId PerkInfoBatterTeamContactBooster { get; }
        public static LocId ButtonEvolve { get; }
        public static LocId MatchOptions { get; }
        public static LocId ButtonShoes { get; }
        public static LocId ButtonLoadGame { get; }
        public static LocId TitleNewGame { get; }
        public static LocId ButtonTrainingDescription { get; }
        public static LocId ButtonUpgradePerk { get; }
        public static LocId ButtonSettings { get; }
        public static LocId PitchTypeIcons { get; }
        public static LocId GamesPlayed { get; }
        public static LocId ButtonUniform { get; }
        public static LocId ButtonPlayAgain { get; }
        public static LocId ButtonComingSoon { get; }
        public static LocId ButtonLevelDescription { get; }
        public static LocId ReconnectTitle { get; }
        public static LocId PerkInfoBatterFieldingAndSpeedBooster { get; }
        public static LocId ButtonContinueGame { get; }
        public static LocId ButtonPlayBall { get; }
        public static LocId ButtonQuit { get; }
        public static LocId ButtonGloves { get; }
        public static LocId ButtonQuickPlay { get; }
        public static LocId ButtonMainMenu { get; }
        public static LocId PerkInfoPitcherStaminaBooster { get; }
        public static LocId SaveSlotLabel { get; }
        public static LocId ButtonTraining { get; }
        public static LocId ButtonLobby { get; }
        /// <summary>
        /// PerkPitcherStaminaBooster is a different member from PerkInfoPitcherStaminaBooster
        /// above. Whatever values the two end up holding, a caller reading one never gets the
        /// other, so both need checking when either is edited.
        /// </summary>
        public static LocId PerkPitcherStaminaBooster { get; }
        public static LocId OldVersionLabel { get; }
        public static LocId ChooseGameMode { get; }
        public static LocId ButtonClubManagement { get; }
        public static LocId SubmenuCareerTitle { get; }
        public static LocId TotalPlaytimeLabel { get; }
        public static LocId PerkInfoBatterPowerAndContactBooster { get; }
        public static LocId PitchesWithOrangeTrails { get; }
        public static LocId SubmenuLeaderboardsTitle { get; }
        public static LocId PerkBatterSpeedBooster { get; }
        public static LocId PerkInfoPitcherPowerAndContact { get; }
        /// <summary>
        /// If Menus has a static constructor, the runtime runs it before the first access to any of
        /// these properties, so callers see its assignments. A property it does not assign reads as
        /// default(LocId). Adding a property here without an assignment therefore compiles but
        /// yields that default at run time.
        /// </summary>
        public static LocId PromoRisingStarTitle { get; }
    }
}
