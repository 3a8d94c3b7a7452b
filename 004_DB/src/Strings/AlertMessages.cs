/*
 * Exposes static properties that each return an Ixtarex.Engine.LocId built from a string key equal
 * to the property's own name, among them keys beginning with Button, Login, Outdated and
 * ProfileConflict. Nothing is stored or shared: every read runs a getter that constructs a fresh
 * LocId, so call order does not matter. Related keys are spread through the class rather than
 * grouped, and they are linked only by shared name prefixes.
 */
using Ixtarex;

namespace Strings
{
    /// <summary>
    /// Has no fields, no constructor logic and no instance members; an instance could be created
    /// through the default constructor but would expose nothing, so access goes through the type.
    /// </summary>
    public class AlertMessages
    {
        /// <summary>
        /// Example: Strings.AlertMessages.ButtonResetProfile evaluates new
        /// LocId("ButtonResetProfile"); because the key is a literal copied from the name, renaming
        /// the property alone leaves the key unchanged.
        /// </summary>
        public static Ixtarex.Engine.LocId ButtonResetProfile
        {
            get { return (new Ixtarex.Engine.LocId("ButtonResetProfile")); }
        }

        /// <summary>
        /// ButtonResetCareer2 and ButtonResetCareer are separate keys; the numeric suffix is part
        /// of the string, so each passes a distinct argument to LocId.
        /// </summary>
        public static Ixtarex.Engine.LocId ButtonResetCareer2
        {
            get { return (new Ixtarex.Engine.LocId("ButtonResetCareer2")); }
        }

        /// <summary>
        /// LoginICloudTitle, LoginICloud and LoginICloudtvOS share a prefix, but nothing in code
        /// ties them together; choosing among them is left to callers.
        /// </summary>
        public static Ixtarex.Engine.LocId LoginICloudTitle
        {
            get { return (new Ixtarex.Engine.LocId("LoginICloudTitle")); }
        }

        public static Ixtarex.Engine.LocId OpponentSubstituting
        {
            get { return (new Ixtarex.Engine.LocId("OpponentSubstituting")); }
        }

        public static Ixtarex.Engine.LocId Incompatible
        {
            get { return (new Ixtarex.Engine.LocId("Incompatible")); }
        }

        /// <summary>
        /// The key keeps the lower-case tv of the property name; every literal here mirrors its
        /// name character for character, so a rename must edit both places.
        /// </summary>
        public static Ixtarex.Engine.LocId LoginICloudtvOS
        {
            get { return (new Ixtarex.Engine.LocId("LoginICloudtvOS")); }
        }

        public static Ixtarex.Engine.LocId AreYouSureYouWantToQuitGame
        {
            get { return (new Ixtarex.Engine.LocId("AreYouSureYouWantToQuitGame")); }
        }

        public static Ixtarex.Engine.LocId LoginICloud
        {
            get { return (new Ixtarex.Engine.LocId("LoginICloud")); }
        }

        /// <summary>
        /// LeagueRewardsMissingRSA and LeagueRewardsMissingRSA2 pass different strings; nothing
        /// here picks between them.
        /// </summary>
        public static Ixtarex.Engine.LocId LeagueRewardsMissingRSA
        {
            get { return (new Ixtarex.Engine.LocId("LeagueRewardsMissingRSA")); }
        }

        public static Ixtarex.Engine.LocId MatchMakingCancelled
        {
            get { return (new Ixtarex.Engine.LocId("MatchMakingCancelled")); }
        }

        public static Ixtarex.Engine.LocId AreYouSureNewGame
        {
            get { return (new Ixtarex.Engine.LocId("AreYouSureNewGame")); }
        }

        public static Ixtarex.Engine.LocId ContinueVsAI
        {
            get { return (new Ixtarex.Engine.LocId("ContinueVsAI")); }
        }

        /// <summary>
        /// The Slot1 suffix is part of the key; no getter takes a slot number, so a different slot
        /// would need its own property.
        /// </summary>
        public static Ixtarex.Engine.LocId AreYouSureNewGameOnSlot1
        {
            get { return (new Ixtarex.Engine.LocId("AreYouSureNewGameOnSlot1")); }
        }

        /// <summary>
        /// Underscores inside the key, as in PVF_Invite_Text, are passed through unchanged.
        /// </summary>
        public static Ixtarex.Engine.LocId PVF_Invite_Text
        {
            get { return (new Ixtarex.Engine.LocId("PVF_Invite_Text")); }
        }

        public static Ixtarex.Engine.LocId PlayerConceded
        {
            get { return (new Ixtarex.Engine.LocId("PlayerConceded")); }
        }

        public static Ixtarex.Engine.LocId DeviceOutOfStorage
        {
            get { return (new Ixtarex.Engine.LocId("DeviceOutOfStorage")); }
        }

        public static Ixtarex.Engine.LocId NoNetworkTvOS
        {
            get { return (new Ixtarex.Engine.LocId("NoNetworkTvOS")); }
        }

        /// <summary>
        /// Single-word keys such as LastSave and Device follow the same one-line pattern as the
        /// longer ones.
        /// </summary>
        public static Ixtarex.Engine.LocId LastSave
        {
            get { return (new Ixtarex.Engine.LocId("LastSave")); }
        }

        public static Ixtarex.Engine.LocId ConnectionLost
        {
            get { return (new Ixtarex.Engine.LocId("ConnectionLost")); }
        }

        public static Ixtarex.Engine.LocId MatchmakingDelay
        {
            get { return (new Ixtarex.Engine.LocId("MatchmakingDelay")); }
        }

        /// <summary>
        /// OutdatedSaveGameTitle belongs with OutdatedSaveGame, OutdatedSaveGameOverwrite and
        /// OutdatedSaveGameLoad, which are declared far apart; all four return independent LocIds.
        /// </summary>
        public static Ixtarex.Engine.LocId OutdatedSaveGameTitle
        {
            get { return (new Ixtarex.Engine.LocId("OutdatedSaveGameTitle")); }
        }

        public static Ixtarex.Engine.LocId ButtonConfirm
        {
            get { return (new Ixtarex.Engine.LocId("ButtonConfirm")); }
        }

        public static Ixtarex.Engine.LocId YourGameCenterID
        {
            get { return (new Ixtarex.Engine.LocId("YourGameCenterID")); }
        }

        public static Ixtarex.Engine.LocId OpponentConceded
        {
            get { return (new Ixtarex.Engine.LocId("OpponentConceded")); }
        }

        public static Ixtarex.Engine.LocId SuggestSwitchToArcade
        {
            get { return (new Ixtarex.Engine.LocId("SuggestSwitchToArcade")); }
        }

        public static Ixtarex.Engine.LocId OutdatedSaveGameOverwrite
        {
            get { return (new Ixtarex.Engine.LocId("OutdatedSaveGameOverwrite")); }
        }

        /// <summary>
        /// The getters are get-only with no setter, so a key cannot be swapped at runtime; changing
        /// a key means editing its literal.
        /// </summary>
        public static Ixtarex.Engine.LocId ButtonOk
        {
            get { return (new Ixtarex.Engine.LocId("ButtonOk")); }
        }

        public static Ixtarex.Engine.LocId SwapToCareerMatch
        {
            get { return (new Ixtarex.Engine.LocId("SwapToCareerMatch")); }
        }

        public static Ixtarex.Engine.LocId PlayNowArcadeVS
        {
            get { return (new Ixtarex.Engine.LocId("PlayNowArcadeVS")); }
        }

        public static Ixtarex.Engine.LocId OutdatedSaveGameLoad
        {
            get { return (new Ixtarex.Engine.LocId("OutdatedSaveGameLoad")); }
        }

        public static Ixtarex.Engine.LocId NotEnoughTrainingPointsToEvolve
        {
            get { return (new Ixtarex.Engine.LocId("NotEnoughTrainingPointsToEvolve")); }
        }

        /// <summary>
        /// ProfileConflictCloud joins ProfileConflict, ProfileConflictOverwrite and
        /// ProfileConflictLoad as keys with the same prefix; like every getter here, it builds a
        /// new LocId on each read.
        /// </summary>
        public static Ixtarex.Engine.LocId ProfileConflictCloud
        {
            get { return (new Ixtarex.Engine.LocId("ProfileConflictCloud")); }
        }

        public static Ixtarex.Engine.LocId QuitConfirm
        {
            get { return (new Ixtarex.Engine.LocId("QuitConfirm")); }
        }

        public static Ixtarex.Engine.LocId MultiplayerDisabled
        {
            get { return (new Ixtarex.Engine.LocId("MultiplayerDisabled")); }
        }

        /// <summary>
        /// ResetCareerConfirm2 sits apart from ResetCareerConfirm; each is its own literal, and
        /// neither getter refers to the other.
        /// </summary>
        public static Ixtarex.Engine.LocId ResetCareerConfirm2
        {
            get { return (new Ixtarex.Engine.LocId("ResetCareerConfirm2")); }
        }

        public static Ixtarex.Engine.LocId Device
        {
            get { return (new Ixtarex.Engine.LocId("Device")); }
        }

        public static Ixtarex.Engine.LocId GameDisconnected
        {
            get { return (new Ixtarex.Engine.LocId("GameDisconnected")); }
        }

        public static Ixtarex.Engine.LocId AnalyticsConfirmationYes
        {
            get { return (new Ixtarex.Engine.LocId("AnalyticsConfirmationYes")); }
        }

        public static Ixtarex.Engine.LocId ContinueVsAI_OpponentNotFound
        {
            get { return (new Ixtarex.Engine.LocId("ContinueVsAI_OpponentNotFound")); }
        }

        public static Ixtarex.Engine.LocId ChangedGameCenter
        {
            get { return (new Ixtarex.Engine.LocId("ChangedGameCenter")); }
        }

        /// <summary>
        /// DeleteSaveSlotStep3 and DeleteSaveSlotStep1 are independent keys; the step number lives
        /// only in the string, and nothing here enforces an order between them.
        /// </summary>
        public static Ixtarex.Engine.LocId DeleteSaveSlotStep3
        {
            get { return (new Ixtarex.Engine.LocId("DeleteSaveSlotStep3")); }
        }

        public static Ixtarex.Engine.LocId ProfileConflict
        {
            get { return (new Ixtarex.Engine.LocId("ProfileConflict")); }
        }

        public static Ixtarex.Engine.LocId PerkUpgradeConfirmation
        {
            get { return (new Ixtarex.Engine.LocId("PerkUpgradeConfirmation")); }
        }

        public static Ixtarex.Engine.LocId NoInputForfeit
        {
            get { return (new Ixtarex.Engine.LocId("NoInputForfeit")); }
        }

        public static Ixtarex.Engine.LocId ButtonResetCareer
        {
            get { return (new Ixtarex.Engine.LocId("ButtonResetCareer")); }
        }

        public static Ixtarex.Engine.LocId NoOpponent
        {
            get { return (new Ixtarex.Engine.LocId("NoOpponent")); }
        }

        public static Ixtarex.Engine.LocId NotEnoughTrainingPointsToUpgradePerk
        {
            get { return (new Ixtarex.Engine.LocId("NotEnoughTrainingPointsToUpgradePerk")); }
        }

        public static Ixtarex.Engine.LocId OutdatedGameVersion
        {
            get { return (new Ixtarex.Engine.LocId("OutdatedGameVersion")); }
        }

        public static Ixtarex.Engine.LocId KeepSearching
        {
            get { return (new Ixtarex.Engine.LocId("KeepSearching")); }
        }

        /// <summary>
        /// AnalyticsConfirmationTextUsing, AnalyticsConfirmationTextNotUsing and
        /// AnalyticsConfirmationTextNotUsing_CHALLENGE differ only by suffix, including the
        /// upper-case _CHALLENGE, which reaches LocId as written.
        /// </summary>
        public static Ixtarex.Engine.LocId AnalyticsConfirmationTextUsing
        {
            get { return (new Ixtarex.Engine.LocId("AnalyticsConfirmationTextUsing")); }
        }

        public static Ixtarex.Engine.LocId LeagueRewardsMissingRSA2
        {
            get { return (new Ixtarex.Engine.LocId("LeagueRewardsMissingRSA2")); }
        }

        /// <summary>
        /// Button-prefixed keys, among them ButtonOk, ButtonCancel, ButtonYes and ButtonNo, are
        /// scattered through the class; there is no collection through which to enumerate them.
        /// </summary>
        public static Ixtarex.Engine.LocId ButtonCancel
        {
            get { return (new Ixtarex.Engine.LocId("ButtonCancel")); }
        }

        public static Ixtarex.Engine.LocId YouWillLoseYourProgress
        {
            get { return (new Ixtarex.Engine.LocId("YouWillLoseYourProgress")); }
        }

        public static Ixtarex.Engine.LocId ButtonKeep
        {
            get { return (new Ixtarex.Engine.LocId("ButtonKeep")); }
        }

        public static Ixtarex.Engine.LocId DeleteSaveSlotStep1
        {
            get { return (new Ixtarex.Engine.LocId("DeleteSaveSlotStep1")); }
        }

        public static Ixtarex.Engine.LocId AnalyticsConfirmationTextNotUsing
        {
            get { return (new Ixtarex.Engine.LocId("AnalyticsConfirmationTextNotUsing")); }
        }

        public static Ixtarex.Engine.LocId DoYouWantToResetSaveSlot
        {
            get { return (new Ixtarex.Engine.LocId("DoYouWantToResetSaveSlot")); }
        }

        /// <summary>
        /// Reading a property twice constructs two LocIds; caching one in a local avoids the repeat
        /// where the same key is needed several times.
        /// </summary>
        public static Ixtarex.Engine.LocId ButtonYes
        {
            get { return (new Ixtarex.Engine.LocId("ButtonYes")); }
        }

        public static Ixtarex.Engine.LocId ButtonDelete
        {
            get { return (new Ixtarex.Engine.LocId("ButtonDelete")); }
        }

        public static Ixtarex.Engine.LocId NoSubstitute
        {
            get { return (new Ixtarex.Engine.LocId("NoSubstitute")); }
        }

        public static Ixtarex.Engine.LocId AreYouSure
        {
            get { return (new Ixtarex.Engine.LocId("AreYouSure")); }
        }

        public static Ixtarex.Engine.LocId EvolveConfirmation
        {
            get { return (new Ixtarex.Engine.LocId("EvolveConfirmation")); }
        }

        public static Ixtarex.Engine.LocId ProfileConflictOverwrite
        {
            get { return (new Ixtarex.Engine.LocId("ProfileConflictOverwrite")); }
        }

        /// <summary>
        /// MatchRecoonectFail passes exactly the spelling of its property name; Match_Reconnect,
        /// declared later, uses a different literal, so the two keys never coincide.
        /// </summary>
        public static Ixtarex.Engine.LocId MatchRecoonectFail
        {
            get { return (new Ixtarex.Engine.LocId("MatchRecoonectFail")); }
        }

        public static Ixtarex.Engine.LocId ResetCareerConfirm
        {
            get { return (new Ixtarex.Engine.LocId("ResetCareerConfirm")); }
        }

        public static Ixtarex.Engine.LocId AnalyticsConfirmationNo
        {
            get { return (new Ixtarex.Engine.LocId("AnalyticsConfirmationNo")); }
        }

        public static Ixtarex.Engine.LocId ProfileUpgradeRequired
        {
            get { return (new Ixtarex.Engine.LocId("ProfileUpgradeRequired")); }
        }

        public static Ixtarex.Engine.LocId Match_Reconnect
        {
            get { return (new Ixtarex.Engine.LocId("Match_Reconnect")); }
        }

        public static Ixtarex.Engine.LocId LoginGameCenter
        {
            get { return (new Ixtarex.Engine.LocId("LoginGameCenter")); }
        }

        public static Ixtarex.Engine.LocId ProfileConflictLoad
        {
            get { return (new Ixtarex.Engine.LocId("ProfileConflictLoad")); }
        }

        /// <summary>
        /// Whether a key resolves to anything is decided by LocId or by code beyond this class; the
        /// getter performs no check.
        /// </summary>
        public static Ixtarex.Engine.LocId NoGameCenter
        {
            get { return (new Ixtarex.Engine.LocId("NoGameCenter")); }
        }

        public static Ixtarex.Engine.LocId WaitingForResponse
        {
            get { return (new Ixtarex.Engine.LocId("WaitingForResponse")); }
        }

        public static Ixtarex.Engine.LocId OutdatedSaveGame
        {
            get { return (new Ixtarex.Engine.LocId("OutdatedSaveGame")); }
        }

        public static Ixtarex.Engine.LocId SuggestSwitchToCareer
        {
            get { return (new Ixtarex.Engine.LocId("SuggestSwitchToCareer")); }
        }

        public static Ixtarex.Engine.LocId ButtonNo
        {
            get { return (new Ixtarex.Engine.LocId("ButtonNo")); }
        }

        public static Ixtarex.Engine.LocId AnalyticsConfirmationTextNotUsing_CHALLENGE
        {
            get { return (new Ixtarex.Engine.LocId("AnalyticsConfirmationTextNotUsing_CHALLENGE")); }
        }

        /// <summary>
        /// NoNetwork and NoNetworkTvOS are separate literals that differ in their TvOS suffix;
        /// callers choose which one to read.
        /// </summary>
        public static Ixtarex.Engine.LocId NoNetwork
        {
            get { return (new Ixtarex.Engine.LocId("NoNetwork")); }
        }

        /// <summary>
        /// The literal copies the property name as it stands, letter for letter.
        /// </summary>
        public static Ixtarex.Engine.LocId TestAlertMesssage
        {
            get { return (new Ixtarex.Engine.LocId("TestAlertMesssage")); }
        }

        /// <summary>
        /// LoginGameCenterMac closes the list; its key follows the same rule, with the property
        /// name copied verbatim into the LocId constructor.
        /// </summary>
        public static Ixtarex.Engine.LocId LoginGameCenterMac
        {
            get { return (new Ixtarex.Engine.LocId("LoginGameCenterMac")); }
        }
    }
}
