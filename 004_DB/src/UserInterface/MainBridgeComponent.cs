/*
 * Declares the bridge that menu screens and game systems share: delegate types, the events built
 * on them, and public methods for menu code. OnStart publishes this component as
 * Menus.MainBridge.Instance, which is how other code reaches it. Data queries hand their result to
 * an Action<object> callback instead of returning it, as GetEventsData does synchronously with a
 * new EventsMenuData. Notifications such as NotifyGoalsChanged and NotifyDailyRewardsChanged raise
 * their event only when a handler is attached. EnableVoiceChat keeps its flag in voiceChatEnabled
 * for later reads.
 */
using System;
using System.Collections.Generic;
using Ixtarex;
using Ixtarex.Engine;
using Ixtarex.Engine.Math;
using UserInterface;
using Ixtarex.Aspects;
using DB;
using Game;
using GameObject = Ixtarex.Engine.GameObject;
using BridgeTypes;
using SharedComponents.UserInterface;

namespace UserInterface
{
    [KeepInHeadlessMode(false)]
    public partial class MainBridgeComponent : SharedBridgeComponent
    {
        #region Delegates
        /// <summary>
        /// Ghost models are keyed by a plain int while full athlete models are keyed by Athlete.ID.
        /// That is why the two kinds get separate create, position and remove delegates instead of
        /// sharing one set.
        /// </summary>
        public delegate void CreateGhostAthlete3DModelDelegate(Athlete3DModelData data, int emptyID, Vector2 screenPosition);
        public delegate void PositionAthlete3DModelDelegate(Athlete.ID athleteId, Vector2 screenPosition);
        public delegate void PositionGhost3DModelDelegate(int ghostId, Vector2 screenPosition);
        public delegate void RemoveGhost3DModelDelegate(int emptyID);
        /// <summary>
        /// Create and Set take identical parameters but are distinct delegate types. C# does not
        /// convert one delegate type into another, so a delegate instance built for one event must
        /// be wrapped before adding it to the other; a method group fits either.
        /// </summary>
        public delegate void CreateAthlete3DModelDelegate(Athlete3DModelData data);
        public delegate void SetAthlete3DModelDelegate(Athlete3DModelData data);
        public delegate void RemoveAthlete3DModelDelegate(Athlete.ID athleteId);
        public delegate void RemoveAllAthlete3DModelDelegate();
        public delegate void Athlete3DModelRotationBeginDelegate();
        public delegate void RotateAthlete3DModelDelegate(float direction);
        public delegate void Athlete3DModelRotationStopDelegate();
        public delegate void CustomizationSectionSelectionDelegate(AthleteCustomizationTypes customizationType);
        /// <summary>
        /// The default index of 0 belongs to the delegate type, so code that invokes the delegate
        /// may omit the index and every handler then receives 0, whatever defaults the handler
        /// method itself declares.
        /// </summary>
        public delegate void SectionSelectionDelegate(MenuSection sectionSelection, Club.ID club, int index = 0);
        public delegate void Athlete3DModelCustomisationItemChanged(Athlete.ID athleteId, AthleteCustomizationTypes customizationType, AthleteCustomizationElement.ID elementId);
        public delegate void CustomisationMenuExitDelegate();
        /// <summary>
        /// GameObject here resolves through the using alias to Ixtarex.Engine.GameObject, not to a
        /// same-named type from the other imported namespaces.
        /// </summary>
        public delegate void SetCharacterCustomizationFromDatabaseDelegate(GameObject gameObject, Club.ID clubID, Athlete.ID athleteID, int playerNumber, Texture atlasTexture);
        public delegate void TriggerSoundDelegate(string audio);
        /// <summary>
        /// The same delegate type backs both AthleteSwapped and AthleteSwappedFromBench, so a
        /// handler tells the two cases apart only by which event it was attached to.
        /// </summary>
        public delegate void AthleteSwapDelegate(MenuSection menuSection, Athlete.ID athleteId1, Athlete.ID athleteId2);
        /// <summary>
        /// This delegate returns a value. When the event built on it has several handlers, invoking
        /// it runs them all in order and yields only the last handler's return value.
        /// </summary>
        public delegate int TrainingPointsRemainingDelegate();
        /// <summary>
        /// The increase and decrease delegates share one parameter list but stay separate types, so
        /// a handler attached for increases never fires for decreases.
        /// </summary>
        public delegate void AthleteStatIncreasedDelegate(Athlete.ID athleteId, AthleteAttributeType athleteStatType);
        public delegate void AthleteStatDecreasedDelegate(Athlete.ID athleteId, AthleteAttributeType athleteStatType);
        public delegate void AthleteStatsSavedDelegate();
        /// <summary>
        /// The Database arrives as an argument with each call, so handlers use the instance the
        /// caller supplies.
        /// </summary>
        public delegate void AthleteTierIncreaseDelegate(Athlete.ID athleteID, Database db);
        public delegate void AthletePerkUpgradeDelegate(Athlete.ID athleteID, int price, int level_delta);
        public delegate void AthleteStatsResetDelegate();
        public delegate void TrainingMenuExit();
        public delegate void AtheleteTrainingAnimationTriggeredDelegate();
        public delegate void SelectedHandedPlayerAnimationTriggeredDelegate(Athlete.ID athleteID);
        /// <summary>
        /// Members carry no explicit values, so each one's integer value is its position counted
        /// from zero. Inserting a member shifts every later value, which matters to any code that
        /// stores or compares these as integers.
        /// </summary>
        public enum MenusRequestDataType
        {
            /// <summary>
            /// As the first member, CurrentUserId has value 0 and UserClubId has value 1; each
            /// later member adds one.
            /// </summary>
            CurrentUserId,
            UserClubId,
            UserProfileCardData,
            UserProfileAvatar,
            AvatarByRoyalId,
            SetRoyalAvatar,
            SyncRoyalTime,
            RoyaleUserAvatar,
            GetUserPlayerId,
            GetKickedList,
            GetRoyalModeJustFinished,
            GetQuitBallisticBashPushed,
            GetRoundNumber,
            RemoteUserProfileAvatar,
            UserProfileTrainingPoints,
            ActiveTrainingPoints,
            UserProfileLeaguePoints,
            UserStatsData,
            ResultsScoreCardData,
            InningsScoreboardData,
            MinorRewardsData,
            MatchRewardData,
            DefensiveLayout,
            CareerBatters,
            PitchersLinedUp,
            PitchersBench,
            CareerPitchers,
            AthleteUniformData,
            AthleteCustomizationData,
            AthletesOwned,
            OwnedCustomisationItems,
            BattersOwned,
            BattersOwnedByPosition,
            PitchersOwned,
            MatchSummaryData,
            AthleteCardDetailsData,
            TrainAthleteStat,
            BattingOrderData,
            BattingBenchData,
            DefensiveLayoutData,
            StartingPitcherData,
            AthletePitchData,
            AthletePitchDataTraining,
            LocalTeam,
            LocalUserProfileData,
            OpponentUserProfileData,
            OffensiveUserProfileData,
            DefensiveUserProfileData,
            GetEmbeddedMatch,
            TrainingBattingOrder,
            TrainingStartingPitcherOrder,
            TrainingIncomeBatters,
            TrainingIncomePitchers,
            HomeRunDerbyRankings,
            HomeRunDerbyTips,
            RandomHomeRunDerbyTip,
            ShowHomeRunRankings,
            HasBeatenHighScore,
            NewCategoriesForTeamStage,
            UnlockedCardsForTeamStage,
            RemoveCustomizationNotificationCategory,
            GoalsList,
            DailyRewardsList,
            GetMatchResultData,
            GetRoyalDataFromSave,
            IsEventActive,
            IsRoyalEventActive,
            IsRoyalEventPromo,
            IsDaylyLoginDataLoaded,
            IsEventOngoingWithAthlete,
            GetGoalsTimeLeft,
            GetDailyloginTimeLeft,
            GetRoyalTimeLeft,
            GetGoalPointsEarned,
            GetRewardCustomizationItem,
            GetDailyRewardCustomItem,
            GetEventsData,
            GetAthleteCardData,
            GetActiveEventAthleteID,
            IsCurrentTurnPitch,
            DoesPerkActive,
            SetUpdatePerkHUDCallback,
            SetRoyalModeJustEnded,
            SetQuitBallisticBashPushedToFalse,
            ShowMatchResult,
            ResetMatchResultData,
            SaveMatchResults,
            SetRoyalPlayerPlace,
            GetQuestMenuTabsNotifyers,
            GetQuestMenuTabDailyLoginNotifyers,
            GetGoalsAvailable,
            IsEventMilestonesReached,
            HasMonthGoals,
            NewMonthlySetupRewards,
            NewMonthlySetupRewardsV2,
            GetAchievementPerksInfo,
            SelectAthletePerk,
            SetPerkVisited,
            GetPerkTabNeedsNotifyer,
            GetPerksForTab,
            GetPerkNotifyerForAthlete,
            /// <summary>
            /// As the last implicitly numbered member, it has value 101, counting from
            /// CurrentUserId at 0.
            /// </summary>
            GetChosenPerkForAthlete
        }
        /// <summary>
        /// The request kind selects what is wanted, the result comes back through action, and extra
        /// inputs travel in args untyped, so the compiler cannot check their count or types.
        /// Calling with no extra arguments yields an empty array, not null.
        /// </summary>
        public delegate void MenusDataRequestedDelegate(MenusRequestDataType requestDataType, Action<object> action, params object[] args);
        public delegate void ChallengeInviteRequestedDelegate(LeaderBoardEntry leaderboadEntry);
        public delegate void RemoveCustomizationNotificationCategoryRequestedDelegate(AthleteCustomizationTypes category);
        public delegate void GoalClaimedDelegate(int id, GoalTypes type);
        public delegate void CusomizationItemGoalClaimed(string name);
        public delegate void DailyRewardClaimed();
        public delegate void BBRoyaleLeaderboardsReportDelegate();
        public delegate void NetworkTimeFetched();
        /// <summary>
        /// A List is a reference type, so every handler receives the same list instance that the
        /// raiser passed, and changes one handler makes are visible to the next.
        /// </summary>
        public delegate void CusomizationItemSetClaimed(List<AthleteCustomizationElement> elements);
        /// <summary>
        /// Card exchange is split into a request with no data and a separate provide delegate
        /// carrying the list. The reply therefore reaches whoever is subscribed to the provide
        /// event, not the code that raised the request.
        /// </summary>
        public delegate void RequestTopCardsDelegate();
        public delegate void ProvideTopCardsDelegate(List<CardData> list);
        public delegate void RequestBottomCardsDelegate();
        public delegate void ProvideBottomCardsDelegate(List<CardData> list);
        /// <summary>
        /// The FTUE-prefixed names are aliases, not new values. Welcome is 0, Pitching 1, Batting
        /// 2, Career 3 and NONE 4, and FTUEBatting equals Batting at 2. Because of this, a switch
        /// cannot list both an alias and its original as separate case labels.
        /// </summary>
        public enum FTUEPopUpType { Welcome, Pitching, Batting, Career, NONE, FTUEWelcome = Welcome, FTUEPitching = Pitching, FTUEBatting = Batting }
        public delegate void FTUERequestedDelegate(FTUEPopUpType popUpType);
        /// <summary>
        /// This and the other bool-returning FTUE delegates yield only the last handler's answer
        /// when several handlers are attached to the event.
        /// </summary>
        public delegate bool ActiveFtue();
        public delegate void FTUEPopUpClosedDelegate();
        public delegate bool FTUERequired();
        public delegate void FTUESkippedDelegate();
        public delegate bool CareerFTUERequired();
        public delegate void CareerFRUEComplete();
        /// <summary>
        /// Every match-setup selection delegate from here through FatigueSelectedDelegate ends with
        /// a LinkID, so handlers always receive the link together with the chosen value.
        /// </summary>
        public delegate void StadiumSelected(Stadium.ID stadiumId, int index, LinkID linkID);
        public delegate void NumInningsSelectedDelegate(int value, LinkID linkID);
        public delegate void DifficultySelectedDelegate(DifficultyLevel value, LinkID linkID);
        public delegate void LocationSelectedDelegate(HomeOrAway value, LinkID linkID);
        public delegate void FatigueSelectedDelegate(bool value, LinkID linkID);
        public delegate void UserInvitationAcceptedDelegate();
        public delegate void GameModeProvidedDelegate(GameMode gameMode);
        public delegate GameMode GameModeRequestedDelegate();
        /// <summary>
        /// A struct, so each return hands the caller its own copy, and editing the copy leaves the
        /// provider's value unchanged. default(TeamStageProgress) has all three star counts at 0.
        /// </summary>
        public struct TeamStageProgress { public TeamStage.ID thisStage; public int earnedStars; public int earnedStarsThisStage;  public int earnedStarsNextStage; };
        public delegate TeamStageProgress TeamStageProgressRequestedDelegate();
        /// <summary>
        /// Same result type as the delegate above, but the club is given explicitly, so progress
        /// can be asked for any Club.ID.
        /// </summary>
        public delegate TeamStageProgress CareerTeamStageProgressRequestedDelegate(Club.ID clubId);
        public delegate void CareerAchievementsUpdatedDelegate();
        public delegate void CustomizationNotificationsUpdatedDelegate();
        public delegate void EventStatusChangedDelegate();
        public delegate void RoyalEventStatusChangedDelegate();
        public delegate void EventMilestoneReachedDelegate(EventMilestoneType type);
        public delegate void RisingStarAthleteEvolvedDelegate(EventMilestoneType type);
        public delegate void GoalsChangedDelegate();
        public delegate void DailyRewardsChanged();

        // Options Menu
        public delegate void EnableQuariniaAllmightyGodAmongGodsCheatDelegate();
        public delegate void EnableAudioDelegate(bool enable);
        public delegate void EnableHapticDelegate(bool enable);
        public delegate void EnableColorBlindDelegate(bool enable);
        public delegate void ShowDebugInfoDelegate(bool show);
        public delegate void EnableSubtitlesDelegate(bool enable);
        public delegate void ShakingAdjustmentDelegate(float intensity);
        /// <summary>
        /// The three volumes come in the order fx, music, voice, matching ProvideVolumeDelegate.
        /// Because all three are int, a handler that swaps them still compiles and silently mixes
        /// the channels up.
        /// </summary>
        public delegate void AudioValuesChangedDelegate(int fx, int music, int voice);
        public delegate void RequestVolumeDelegate();
        /// <summary>
        /// Volume follows the request/provide split: RequestVolumeDelegate carries nothing and the
        /// values return through this separate delegate.
        /// </summary>
        public delegate void ProvideVolumeDelegate(int fx, int music, int voice);
        public delegate void VoiceChatAudioValueChangedDelegate(int voice);
        public delegate void RequestVoiceChatVolumeDelegate();
        public delegate void ProvideVoiceChatVolumeDelegate(int voice);
        public delegate void EnableVoiceChatDelegate(bool enable);
        public delegate void EnableEmotesDelegate(bool enable);
        public delegate void EnableDataCollectionDelegate(bool enable);
        public delegate void ExternalLinkShownDelegate(ExternalLinkType type);
        /// <summary>
        /// Both manual-controls delegates have the same single bool parameter. One backs the enable
        /// request and the other backs ControlsProvided, which hands the current setting back.
        /// </summary>
        public delegate void EnableManualControlsDelegate(bool isManualControls);
        public delegate void ManualControlsSettingsDelegate(bool isManualControls);
        public delegate void PurchaseProcessedDelegate(PurchaseData purchaseData);
        public delegate void RequestCardsDelegate();
        public delegate void ProvideCardsDelegate(List<CardData> list);
        #endregion

        private Database database;

        #region Events
        /// <summary>
        /// Declared as events, so outside this class code can only add or remove handlers; only
        /// this class can raise them or read their return values.
        /// </summary>
        public event CreateGhostAthlete3DModelDelegate CreateGhostAthlete3DModelEvent;
        public event RemoveGhost3DModelDelegate RemoveGhost3DModelEvent;
        public event CreateAthlete3DModelDelegate CreateAthlete3DModelEvent;
        public event SetAthlete3DModelDelegate SetAthlete3DModelEvent;
        public event RemoveAthlete3DModelDelegate RemoveAthlete3DModelEvent;
        public event RemoveAllAthlete3DModelDelegate RemoveAllAthlete3DModelEvent;
        public event Athlete3DModelRotationBeginDelegate Athlete3DModelRotationBegin;
        public event RotateAthlete3DModelDelegate Athlete3DModelRotated;
        public event Athlete3DModelRotationStopDelegate Athlete3DModelRotationStop;
        public event CustomizationSectionSelectionDelegate CustomizationSectionSelectedChanged;
        public event SectionSelectionDelegate SectionSelectionChanged;
        public event Athlete3DModelCustomisationItemChanged AthleteClothingSelectionChanged;
        public event PositionAthlete3DModelDelegate PositionAthlete3DModelEvent;
        public event PositionGhost3DModelDelegate PositionGhost3DModelEvent;
        /// <summary>
        /// A public delegate field, not an event, so outside code may invoke it directly or assign
        /// it with = and drop every handler already attached; += still adds.
        /// </summary>
        public CustomisationMenuExitDelegate OnCustomisationMenuExit;
        public event SetCharacterCustomizationFromDatabaseDelegate SetCharacterCustomizationFromDatabaseEvent;
        public event TriggerSoundDelegate AudioTriggered;
        public event AthleteSwapDelegate AthleteSwapped;
        public event AthleteSwapDelegate AthleteSwappedFromBench;
        /// <summary>
        /// A value-returning event. With several subscribers, raising it yields the last
        /// subscriber's count; with none, the field is null.
        /// </summary>
        public event TrainingPointsRemainingDelegate TrainingPointsRemaining;
        public event AthleteStatIncreasedDelegate AthleteStatIncreased;
        public event AthleteStatDecreasedDelegate AthleteStatDecreased;
        public event AthleteStatsSavedDelegate AthleteStatsSaved;
        public event AthleteTierIncreaseDelegate AthleteTierIncrease;
        public event AthletePerkUpgradeDelegate AthletePerkUpgrade;
        public event AthleteStatsResetDelegate AthleteStatsReset;
        /// <summary>
        /// Like OnCustomisationMenuExit, a plain public delegate field, so assignment from outside
        /// replaces earlier handlers.
        /// </summary>
        public TrainingMenuExit OnTrainingMenuExit;
        public event AtheleteTrainingAnimationTriggeredDelegate AtheleteTrainingAnimationTriggered;
        public event SelectedHandedPlayerAnimationTriggeredDelegate SelectedHandedPlayerAnimationTriggered;
        /// <summary>
        /// A single event carries every MenusRequestDataType request. Handlers must branch on the
        /// request kind and read args by position.
        /// </summary>
        public event MenusDataRequestedDelegate MenusDataRequested;
        public event ChallengeInviteRequestedDelegate ChallengeInviteRequested;
        public event RemoveCustomizationNotificationCategoryRequestedDelegate RemoveCustomizationNotificationCategoryRequested;
        public event GoalClaimedDelegate GoalClaimed;
        public event CusomizationItemGoalClaimed OnCusomizationItemGoalClaimed;
        public event DailyRewardClaimed OnDailyRewardClaimed;
        public event BBRoyaleLeaderboardsReportDelegate BBRoyaleLeaderboardsReport;
        public event NetworkTimeFetched OnNetworkTimeFetched;
        public event CusomizationItemSetClaimed OnCusomizationItemSetClaimed;
        public event RequestTopCardsDelegate TopCardsRequested;
        public event ProvideTopCardsDelegate TopCardsProvided;
        public event RequestBottomCardsDelegate BottomCardsRequested;
        public event ProvideBottomCardsDelegate BottomCardsProvided;
        public event FTUERequestedDelegate FTUERequested;
        /// <summary>
        /// These bool-returning FTUE events report only the final handler's result, so attaching a
        /// second handler overrides the first one's answer.
        /// </summary>
        public event ActiveFtue FTUEIsActive;
        public event FTUEPopUpClosedDelegate FTUEPopUpClosed;
        public event FTUERequired IsFTUERequired;
        public event FTUESkippedDelegate FTUESkipped;
        public event CareerFTUERequired IsCareerFTUERequired;
        public event CareerFRUEComplete CareerFTUECompleted;
        public event StadiumSelected OnStadiumSelectionChanged;
        public event NumInningsSelectedDelegate NumInningsSelected;
        public event DifficultySelectedDelegate OnDifficultySelected;
        public event LocationSelectedDelegate LocationSelected;
        public event FatigueSelectedDelegate FatigueSelected;
        public event UserInvitationAcceptedDelegate UserInvitationAccepted;
        public event GameModeProvidedDelegate GameModeProvided;
        /// <summary>
        /// Returns a GameMode from the last attached handler, while GameModeProvided carries a mode
        /// in the opposite direction.
        /// </summary>
        public event GameModeRequestedDelegate GameModeRequested;
        public event TeamStageProgressRequestedDelegate TeamStageProgressRequested;
        /// <summary>
        /// Per-club progress query, separate from TeamStageProgressRequested, which takes no club.
        /// </summary>
        public event CareerTeamStageProgressRequestedDelegate CareerTeamStageProgressRequested;
        public event CareerAchievementsUpdatedDelegate CareerAchievementsUpdated;
        public event CustomizationNotificationsUpdatedDelegate CustomizationNotificationsUpdated;
        public event EventStatusChangedDelegate EventStatusChanged;
        public event RoyalEventStatusChangedDelegate RoyalEventStatusChanged;
        public event EventMilestoneReachedDelegate EventMilestoneReached;
        public event RisingStarAthleteEvolvedDelegate RisingStarAthleteEvolved;
        /// <summary>
        /// NotifyGoalsChanged raises this event.
        /// </summary>
        public event GoalsChangedDelegate GoalsChanged;
        /// <summary>
        /// Typed with DailyRewardsChanged but named RewardsUnlocked; NotifyDailyRewardsChanged
        /// raises it, so listeners for daily-reward changes subscribe here.
        /// </summary>
        public event DailyRewardsChanged RewardsUnlocked;
        public event EnableQuariniaAllmightyGodAmongGodsCheatDelegate QuariniaAllmightyGodAmongGodsCheatEnabled;
        public event EnableAudioDelegate AudioSettingsChanged;
        public event EnableHapticDelegate HapticSettingsChanged;
        public event EnableColorBlindDelegate ColorBlindSettingsChanged;
        public event ShowDebugInfoDelegate DebugInfoSettingsChanged;
        public event EnableSubtitlesDelegate EnableSubtitlesChanged;
        public event ShakingAdjustmentDelegate ShakingSettingsChanged;
        public event AudioValuesChangedDelegate AudioValuesChanged;
        public event RequestVolumeDelegate VolumeRequested;
        public event ProvideVolumeDelegate VolumeProvided;
        public event VoiceChatAudioValueChangedDelegate VoiceChatAudioValueChanged;
        public event RequestVoiceChatVolumeDelegate VoiceChatVolumeRequested;
        public event ProvideVoiceChatVolumeDelegate VoiceChatVolumeProvided;
        public event EnableVoiceChatDelegate VoiceChatEnabled;
        public event EnableEmotesDelegate EmotesEnabled;
        public event EnableDataCollectionDelegate DataCollectionEnabled;
        public event ExternalLinkShownDelegate ExternalLinkShown;
        public event EnableManualControlsDelegate ManualControlsEnabled;
        /// <summary>
        /// Uses ManualControlsSettingsDelegate and so carries the bool current setting.
        /// </summary>
        public event ManualControlsSettingsDelegate ControlsProvided;
        public event PurchaseProcessedDelegate PurchaseProcessed;
        public event RequestCardsDelegate CardsRequested;
        public event ProvideCardsDelegate CardsProvided;
        #endregion

        public void CreateGhostAthlete3DModel(
            Athlete3DModelData data,
            int emptyID,
            Vector2 screenPosition)
        {

        }

        public void RemoveGhost3DModel(int emptyID)
        {

        }

        public void CreateAthlete3DModel(Athlete3DModelData data)
        {

        }

        public void SetAthlete3DModel(Athlete3DModelData data)
        {

        }

        public void RemoveAthlete3DModel(Athlete.ID athleteId)
        {

        }

        public void RemoveAllAthlete3DModel()
        {

        }

        public void StartRotatingAthlete3DModel()
        {

        }

        public void RotateAthlete3DModel(float direction)
        {

        }

        public void StopRotatingAthlete3DModel()
        {

        }

        public void ChangeCustomizationSectionSelected(AthleteCustomizationTypes customizationType)
        {

        }

        /// <summary>
        /// Callers that omit index pass 0, the same default SectionSelectionDelegate declares.
        /// </summary>
        public void ChangeSectionSelected(MenuSection sectionSelection, Club.ID club, int index = 0)
        {

        }

        public void OnAthleteCustomisationItemChanged(
            Athlete.ID athleteId,
            AthleteCustomizationTypes customizationType,
            AthleteCustomizationElement.ID elementId)
        {

        }

        public void PositionAthlete3DModel(Athlete.ID athleteId, Vector2 screenPosition)
        {

        }

        public void PositionGhost3DModel(int ghostId, Vector2 screenPosition)
        {

        }

        public void CustomisationMenuExited()
        {

        }

        public void SetCharacterCustomizationFromDatabase(
            GameObject gameObject,
            Club.ID clubID,
            Athlete.ID athleteID,
            int playerNumber,
            Texture atlasTexture)
        {

        }

        /// <summary>
        /// Publishes this component through a static slot so other code can reach it without
        /// holding a reference. If a second instance starts, the later OnStart overwrites the
        /// earlier one.
        /// </summary>
        public override void OnStart()
        {
            Menus.MainBridge.Instance = this;
        }

        /// <summary>
        /// Two overloads: the compiler picks by argument type, either an AudioID value or a string
        /// label.
        /// </summary>
        public void PlayAudio(AudioID audioID)
        {

        }

        public void PlayAudio(string audioActionLabel)
        {

        }

        public void SwapAthletes(
            MenuSection menuSection,
            Athlete.ID athleteId1,
            Athlete.ID athleteId2
        )
        {

        }

        /// <summary>
        /// Same parameters as SwapAthletes; the separate method matches the separate
        /// AthleteSwappedFromBench event.
        /// </summary>
        public void SwapAthletesFromBench(
            MenuSection menuSection,
            Athlete.ID athleteId1,
            Athlete.ID athleteId2)
        {

        }

        public void IncreaseAthleteStat(Athlete.ID athleteId, AthleteAttributeType athleteStatType)
        {

        }

        public void DecreasedAthleteStat(Athlete.ID athleteId, AthleteAttributeType athleteStatType)
        {

        }

        public void SaveAthleteStats()
        {

        }

        /// <summary>
        /// Takes the database from its caller, independent of the private database field.
        /// </summary>
        public void IncreaseAthleteTier(Athlete.ID athleteID, Database db)
        {

        }

        public void UpgradeAthletePerk(Athlete.ID athleteID, int price, int level_delta)
        {

        }

        public void ResetAthleteStats()
        {

        }

        public void TrainingMenuExitted()
        {

        }

        public void TriggerAtheleteTrainingAnimation()
        {

        }

        public void TriggerSelectedHandedPlayerAnimation(DB.Athlete.ID athleteID)
        {

        }

        /// <summary>
        /// As in the query methods that follow, the result channel is an Action&lt;object&gt;. The
        /// value reaches the caller through the callback untyped, so the receiver must cast it to
        /// the expected type.
        /// </summary>
        public void GetCurrentUserId(Action<object> action)
        {

        }

        public void GetUserClubId(Action<object> action, string userId)
        {

        }

        public void GetUserProfileTrainingPoints(Action<object> action, string userId)
        {

        }

        public void GetActiveTrainingPoints(Action<object> action, string userId)
        {

        }

        public void GetUserProfileLeaguePoints(Action<object> action, string userId)
        {

        }

        public void GetUserProfileCardData(Action<object> action, string userId)
        {

        }

        public void GetEmbeddedMatch(Action<object> action)
        {

        }

        /// <summary>
        /// Two callbacks are involved: action for the generic result and callback for a string.
        /// When the last argument is omitted, useDefaultPath is true.
        /// </summary>
        public void GetUserProfileAvatar(
            Action<object> action,
            bool isLocalUser,
            bool isSmall,
            Action<string> callback,
            bool useDefaultPath = true)
        {

        }

        public void GetAvatarByRoyalId(
            Action<object> action,
            string royalId,
            bool isSmall,
            Action<string> callback)
        {

        }

        public void SetRoyalAvatar(
            Action<object> action,
            string playerName,
            string path,
            bool isDefault)
        {

        }

        public void SyncRoyalTime(Action<object> action)
        {

        }

        public void GetRoyaleUserAvatar(
            Action<object> action,
            string profileId,
            bool isSmall)
        {

        }

        public void GetUserPlayerId(Action<object> action)
        {

        }

        public void GetKickedList(Action<object> action)
        {

        }

        public void GetRoyalModeJustFinished(Action<object> action)
        {

        }

        public void GetQuitBallisticBashPushed(Action<object> action)
        {

        }

        public void GetRoundNumber(Action<object> action)
        {

        }

        public void GetUserStatsData(Action<object> action)
        {

        }

        public void GetResultsScoreCardData(Action<object> action)
        {

        }

        public void GetInningsScoreboardData(Action<object> action)
        {

        }

        public void GetMatchSummaryData(Action<object> action)
        {

        }

        public void GetMinorRewardsData(Action<object> action)
        {

        }

        public void GetMatchRewardData(Action<object> action)
        {

        }

        public void GetDefensiveLayout(Action<object> action)
        {

        }

        public void GetCareerBatters(Action<object> action)
        {

        }

        public void GetPitchersLinedUp(Action<object> action)
        {

        }

        public void GetPitchersBench(Action<object> action)
        {

        }

        public void GetCareerPitchers(Action<object> action)
        {

        }

        /// <summary>
        /// Uniform data is looked up by ClubsUniform.ID rather than by athlete.
        /// </summary>
        public void GetAthlete3DModelUniformData(Action<object> action, ClubsUniform.ID uniformId)
        {

        }

        public void GetAthlete3DModelCustomizationData(Action<object> action, Athlete.ID athleteId)
        {

        }

        public void GetUnlockedCustomizationItems(
            Action<object> action,
            AthleteCustomizationTypes customisationType,
            Athlete.ID athleteId)
        {

        }

        /// <summary>
        /// Takes the team stage as an int, while GetUnlockedItemsForTeamStage takes a TeamStage
        /// value.
        /// </summary>
        public void GetNewCategoriesForTeamStage(Action<object> action, int teamStage)
        {

        }

        public void GetAthletesOwned(Action<object> action)
        {

        }

        public void GetBattersOwned(Action<object> action)
        {

        }

        public void GetLocalTeam(Action<object> action)
        {

        }

        /// <summary>
        /// Narrows owned batters by a FieldPositions value.
        /// </summary>
        public void GetBattersOwnedByPosition(
            Action<object> action,
            FieldPositions fieldPosition)
        {

        }

        public void GetPitchersOwned(Action<object> action)
        {

        }

        public void GetUnlockedItemsForTeamStage(Action<object> action, TeamStage teamStage)
        {

        }

        public void GetAthleteCardDetailsData(
            Action<object> action,
            BBRPlayerProfileData profile,
            Athlete.ID athleteId)
        {

        }

        /// <summary>
        /// Besides the usual result callback, it receives an Action&lt;Athlete.ID, bool&gt; meant
        /// to be kept and called back later.
        /// </summary>
        public void SetUpdatePerkHUDCallback(
            Action<object> action,
            Action<Athlete.ID, bool> callback)
        {

        }

        public void SetRoyalModeJustEnded(Action<object> action, bool royalModeJustEnded)
        {

        }

        public void SetQuitBallisticBashPushedToFalse(Action<object> action)
        {

        }

        public void ShowMatchResult(Action<object> action)
        {

        }

        public void ResetMatchResultData(Action<object> action)
        {

        }

        public void SaveMatchResults(Action<object> action)
        {

        }

        public void SetRoyalPlayerPlace(Action<object> action, int place)
        {

        }

        public void GetAthletesPitchData(Action<object> action, Athlete.ID athleteId)
        {

        }

        public void GetAthletesPitchDataTraining(Action<object> action, Athlete.ID athleteId)
        {

        }

        public void TrainStatAthlete(Action<object> action, Athlete.ID athleteId, AthleteAttributeType statType)
        {

        }

        public void GetBattingOrderData(Action<object> action)
        {

        }

        public void GetBattingBenchData(Action<object> action)
        {

        }

        public void GetStartingPitcherData(Action<object> action)
        {

        }

        public void GetTrainingBattingOrder(Action<object> action)
        {

        }

        public void GetTrainingStartingPitcher(Action<object> action)
        {

        }

        public void GetTrainingIncomeBatters(Action<object> action)
        {

        }

        public void GetTrainingIncomePitchers(Action<object> action)
        {

        }

        public void GetOpponentUserProfileData(Action<object> action)
        {

        }

        public void GetLocalUserProfileData(Action<object> action)
        {

        }

        public void GetOffensiveUserProfileData(Action<object> action)
        {

        }

        public void GetDefensiveUserProfileData(Action<object> action)
        {

        }

        /// <summary>
        /// Same parameter list as MenusDataRequestedDelegate, so this method can be attached to
        /// MenusDataRequested as a method group.
        /// </summary>
        public void RequestDataAction(
            MenusRequestDataType requestDataType,
            Action<object> action,
            params object[] args)
        {

        }

        public void CheckToShowRankings(Action<object> action)
        {

        }

        public void GetRankingPositions(Action<object> action)
        {

        }

        public void CheckBeatenHighScore(Action<object> action)
        {

        }

        public void GetHomeRunDerbyTip(Action<object> action)
        {

        }

        public void RequestChallengeInvite(LeaderBoardEntry leaderboadEntry)
        {

        }

        public void RemoveCustomizationNotificationCategory(AthleteCustomizationTypes category)
        {

        }

        public void IsEventActive(Action<object> action)
        {

        }

        public void IsRoyalEventActive(Action<object> action)
        {

        }

        public void IsRoyalEventPromo(Action<object> action)
        {

        }

        public void IsEventOngoingWithAthlete(Action<object> action, Athlete.ID athleteId)
        {

        }

        public void IsEventMilestonesCompleted(Action<object> action)
        {

        }

        public void GetRoyalTimeLeft(Action<object> action)
        {

        }

        public void HasMonthGoals(Action<object> action)
        {

        }

        public void GetGoalPointsEarned(Action<object> action)
        {

        }

        public void GetCustomizationItemPath(Action<object> action, string goalName)
        {

        }

        public void GetDailyRewardCusomPath(
            Action<object> action,
            AthleteCustomizationElement.ID rewardName)
        {

        }

        public void GetQuestMenuTabsNotifyers(Action<object> action)
        {

        }

        public void GetQuestDailyLoginNotifiers(Action<object> action)
        {

        }

        /// <summary>
        /// Parameters match GoalClaimedDelegate, an int id plus GoalTypes.
        /// </summary>
        public void ClaimGoal(int id, GoalTypes type)
        {

        }

        public void ClaimCusomizationItem(string name)
        {

        }

        public void ClaimReward()
        {

        }

        /// <summary>
        /// Builds a fresh EventsMenuData on every call and passes it to action before returning, so
        /// the result arrives synchronously. A null action throws NullReferenceException.
        /// </summary>
        public void GetEventsData(Action<object> action)
        {
            EventsMenuData data = new EventsMenuData();
            action(data);
        }

        public void GetGoalsAvailable(Action<object> action)
        {

        }

        public void GetGoalsTimeLeft(Action<object> action, GoalTypes type)
        {

        }

        public void GetDailyLoginTimeLeft(Action<object> action)
        {

        }

        /// <summary>
        /// Goals and rewards are both selected by GoalTypes, so each list is fetched per goal type.
        /// </summary>
        public void GetGoalsList(Action<object> action, GoalTypes type)
        {

        }

        public void GetRewardsList(Action<object> action, GoalTypes type)
        {

        }

        public void GetRoundResultData(Action<object> action)
        {

        }

        public void GetRoyalDataFromSave(Action<object> action)
        {

        }

        public void GetRewardLoadedStatus(Action<object> action, GoalTypes type)
        {

        }

        public void GetNewMonthlySetupRewards(Action<object> action)
        {

        }

        public void GetMonthlyGiftList(Action<object> action)
        {

        }

        public void SetPerkVisited(Action<object> action, Athlete.ID id, PerkTypes perk)
        {

        }

        public void SelectAthletePerk(Action<object> action, Athlete.ID id, PerkTypes perk)
        {
            
        }

        public void GetNotifyerForPerkTab(Action<object> action, Athlete.ID id, PerkTab tab)
        {
            
        }

        public void GetPerksForTab(Action<object> action, Athlete.ID id, PerkTab tab)
        {

        }

        public void GetPerkNotifyerForAthlete(Action<object> action, Athlete.ID id)
        {

        }

        public void GetChosenPerkForAthlete(Action<object> action, Athlete.ID id)
        {

        }

        public void ReportBBRoyalLeaderboards()
        {

        }

        public void NotifyNetworkTimeFetched()
        {

        }

        public void ClaimCusomizationItemSet(List<AthleteCustomizationElement> name)
        {

        }

        public void GetAthleteCardData(Action<object> action, Athlete.ID id)
        {

        }

        public void GetActiveEventAthleteID(Action<object> action)
        {

        }

        public void IsCurrentTurnPitch(Action<object> action)
        {

        }

        /// <summary>
        /// The localUser flag selects which side's athlete the check applies to, alongside the
        /// pitch type.
        /// </summary>
        public void DoesPerkActive(Action<object> action, Athlete.ID id, PitchTypes pitchTypes, bool localUser)
        {

        }

        /// <summary>
        /// Top and bottom card requests mirror the request/provide delegate pairs declared above.
        /// </summary>
        public void RequestTopCards()
        {

        }

        public void ProvideTopCards(List<CardData> list)
        {

        }

        public void RequestBottomCards()
        {

        }

        public void ProvideBottomCards(List<CardData> list)
        {

        }

        public void RequestFTUEPopUp(FTUEPopUpType popUpType)
        {

        }

        public void CloseFTUEPopUp()
        {

        }

        public void SkipFTUE()
        {

        }

        public void CompleteCareerFTUE()
        {

        }

        public void SelectStadium(int index, LinkID linkID)
        {

        }

        public void SelectNumInnings(int value, LinkID linkID)
        {

        }

        public void SelectDifficulty(DifficultyLevel value, LinkID linkID)
        {

        }

        public void SelectLocation(HomeOrAway value, LinkID linkID)
        {

        }

        public void SelectFatigue(bool value, LinkID linkID)
        {

        }

        public void AcceptUserInvitation()
        {

        }

        /// <summary>
        /// Matches GameModeProvidedDelegate, taking a single GameMode.
        /// </summary>
        public void ProvideGameMode(GameMode gameMode)
        {

        }

        public void UpdateCareerAchievments()
        {

        }

        public void UpdateCustomizationNotifications()
        {

        }

        public void NotifyEventStatusChanged()
        {

        }

        public void NotifyRoyalEventStatusChanged()
        {

        }

        public void NotifyEventMilestoneReached(EventMilestoneType type)
        {

        }

        public void NotifyRisingStarAthleteEvolved(EventMilestoneType type)
        {

        }

        public void NotifyGoalsChanged()
        {
            // The null-conditional call makes this a no-op when no handler is attached. Otherwise
            // handlers run synchronously in subscription order, and an exception in one stops the
            // rest.
            GoalsChanged?.Invoke();
        }

        public void NotifyDailyRewardsChanged()
        {
            // Raises RewardsUnlocked, the event declared with the DailyRewardsChanged type; with
            // no subscribers nothing happens.
            RewardsUnlocked?.Invoke();
        }

        public void EnableQuariniaAllmightyGodAmongGodsCheat()
        {

        }

        public void EnableAudio(bool enable)
        {

        }

        public void EnableHaptic(bool enable)
        {

        }

        public void EnableColorBlind(bool enable)
        {

        }

        public void ShowDebugInfo(bool show)
        {

        }

        public void EnableSubtitles(bool enable)
        {

        }

        public void AdjustShakingIntensity(float intensity)
        {

        }

        /// <summary>
        /// Parameter order fx, music, voice matches AudioValuesChangedDelegate.
        /// </summary>
        public void ChangeAudioValues(int fx, int music, int voice)
        {

        }

        public void RequestVolume()
        {

        }

        public void ProvideVolume(int fx, int music, int voice)
        {

        }

        public void ChangeVoiceChatAudioValue(int voice)
        {

        }

        public void RequestVoiceChatVolume()
        {

        }

        public void ProvideVoiceChatVolume(int voice)
        {

        }

        public void EnableVoiceChat(bool enable)
        {
            // Stores the choice so later reads of voiceChatEnabled reflect the latest call.
            // Repeated calls simply overwrite it.
            voiceChatEnabled = enable;
        }

        public void EnableEmotes(bool enable)
        {

        }

        public void EnableDataCollection(bool enable)
        {

        }

        public void ShowExternalLink(ExternalLinkType type)
        {

        }

        public void EnableManualControls(bool enable)
        {

        }

        public void ProvideControlsSettings(bool isManualControls)
        {
            
        }

        /// <summary>
        /// Takes a PurchaseType, while PackPurchased takes a PurchaseData matching
        /// PurchaseProcessedDelegate.
        /// </summary>
        public void PurchasePack(PurchaseType packType)
        {

        }

        public void PackPurchased(PurchaseData purchaseData)
        {

        }

        public void RequestCards()
        {

        }

        /// <summary>
        /// Receives the card list that answers a cards request, matching ProvideCardsDelegate.
        /// </summary>
        public void ProvideCards(List<CardData> list)
        {

        }
    }
}
