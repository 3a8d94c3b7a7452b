/*
 * Exposes a fixed set of static, read-only LocId values for commentator, umpire and announcement
 * lines. Each property name is a situation prefix and a line suffix joined by an underscore.
 * Callers read a property by name, and the class itself holds no lookup, selection logic or
 * mutable state. Every getter is an auto-property accessor that the JIT may not inline, so every
 * read is a real call into that accessor.
 */
namespace Strings
{
	using Ixtarex.Engine;
	using System.Runtime.CompilerServices;

	public partial class CommentatorLines
	{
		/// <summary>
		/// Like every member below, this is a get-only static auto-property. Its hidden backing
		/// field is readonly, so only a static field initializer or the static constructor of
		/// CommentatorLines can set it. All partial declarations of the class count, since together
		/// they form one type. Callers can never assign it afterwards.
		/// </summary>
		public static LocId HitsLiner_GotSomeStank { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// The MethodImpl attribute is on the get accessor, because the accessor is the method the
		/// runtime compiles. NoInlining stops the JIT from folding the field read into calling
		/// code. Each access therefore runs this accessor as its own method, at the cost of a call.
		/// </summary>
		public static LocId HitEasy_ThankYou { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId StadiumIntro_CutThroatsStadium { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// GenHomeRun_ is the most repeated prefix in the class. Each suffix is a separate property
		/// with its own backing field. Nothing here chooses one home-run line over another, so any
		/// choice among them is made by the code that reads them.
		/// </summary>
		public static LocId GenHomeRun_Rainbow { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId ForceSecond_GotEmAtSecond { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// The digits in BallCount names are only part of the identifier. No ball or strike count
		/// is stored, parsed or checked, so this property carries nothing but its LocId.
		/// </summary>
		public static LocId BallCount_PitcherBehind1And0 { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// DivingFlyBall_WhatACatch, DivingCatch_WhatACatch and CatchWithDive_WhatACatch share a
		/// suffix but are three independent properties. No code ties their values together, so
		/// setting one leaves the other two unchanged.
		/// </summary>
		public static LocId DivingFlyBall_WhatACatch { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId EasyGroundOut_ShouldBeRoutine { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId SingleFlyBall_PokeForBaseHit { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId GenHomeRun_BallGone { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId SKNoSwing_DoesntWantToSwing { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId TagSafe_Safe { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId BaseBalls_DisciplinePaysOff { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// The class enforces no order between properties whose names carry Part1, Pt1 or Pt2. Each
		/// is read on its own, and reading one has no effect on any other.
		/// </summary>
		public static LocId InningStatusPart1_BottomOfFirst { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId HitsLiner_HitOnTheNose { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId DivingCatch_WhatACatch { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId BallCount_CountIs3And0 { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId GenHomeRun_BallLeftTheYard { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// As static members, these values are shared by every caller in the process. The runtime
		/// completes the type's static initialization before these members are first used, so all
		/// threads see the same values it assigned.
		/// </summary>
		public static LocId ScoreAnnouncement_FatLadySings { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId OverOutfielder_ThatsOverHisHead { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId GenHomeRun_GoodMotherOfMary { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// Properties with the General_ prefix follow exactly the same pattern as the
		/// situation-specific ones. The prefix carries no behaviour, and nothing restricts where
		/// they may be used.
		/// </summary>
		public static LocId General_TremendouslyTremendous { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId ObviousHR_SonOfAGun { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId InningStatusPart1_TopOfFifth { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId DropBall_HeDropsTheBall { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId StrikesSwinging_GotHim { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId DivingFlyBall_DivingCatch { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId GenHomeRun_PitchersHeadAsBall { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId StrikesSwinging_PitchIsMoney { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId GenHomeRun_AMajesticHomerun { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId AwayTeamHR_WhaWhaWhaw { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId GenHomeRun_ElevatorGoingOut { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId CriticalHit_GettingItDone { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId FlyFoulHR_BetThatScared { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId GenericPitcherIntro_LetTheGamesBegin { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId GenHomeRun_KaBoom { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId HitFlyBall_ShouldBeAnOut { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId CatchFlyRunning_HeRunsItDown { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId GenHomeRun_GoingYard { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId TriplePlay_GetsThree { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId HomeTeamHR_SouvenirForFans { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId MatchResultsAwayWin_FansDisappointed { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId SingleHit_ThatsAHit { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId ResultsCloseGame_GreatButVisitorsWin { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// Renaming any property here breaks every caller at compile time, because members are
		/// reached only by their identifiers. There is no string key, indexer or collection to fall
		/// back on.
		/// </summary>
		public static LocId General_MommyQuestion { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId GenHomeRun_Hammered { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId GenHomeRun_ItsGone { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId TripleHit_CanHeGetThree { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId GenHomeRun_GGGGone { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId DoublePlay_RolledAPair { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId General_OMG { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId SingleLineDrive_TheresAShot { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// TripleHit_CanHeGetThree and TripleHit_CanHeGetToThree differ only slightly in name but
		/// are separate members. A caller that picks the wrong one still compiles.
		/// </summary>
		public static LocId TripleHit_CanHeGetToThree { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId BallCount_CountEven1And1 { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId StrikesSwinging_StrikesHimOut { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId BreakingIntro_GoodLuckHitters { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId DivingCatch_HighlightReelPlay { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId GroundRule_GroundRuleDouble { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId TriplePlayFail_NoTriplePlay { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId StruckLooking_AyCaramba { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId ResultsCloseGame_GreatButHomePrevails { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId TeamIntroPt1_Storm { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId MultiStealAttempt_RunnersTakeOff { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// General_HighlightReelPlay and DivingCatch_HighlightReelPlay are likewise two distinct
		/// properties with distinct backing fields, despite the shared suffix.
		/// </summary>
		public static LocId General_HighlightReelPlay { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId GenHomeRun_OhMy { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId AwayTeamGS_CrowdSilencer { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId TagSafe_GetsThere { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId GenericPitcherIntro_WantSomeOfThis { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId GenHomeRun_HarryCarey { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId HitByPitch_ChuckEm { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId DropBall_BaBow { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId GenHomeRun_HelloToMyLittleFriend { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId OverOutfielder_CanHeCatchUp { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId StrikesSwinging_DownHeGoes { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId CloseTagOut_GotEm { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId MissEasy_NotWhyPaidBig { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId SingleHit_Respectable { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId GenHomeRun_Strewth { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId JumpingCatch_HeGoesUpThereAndGetsIt { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId TwoRuns_BatterKnocksInTwo { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId BallCount_BatterInHole0And2 { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// The trailing 0 is part of the name UmpVoice_PlayBall0. No array or index stands behind
		/// it, so adding a similar line means declaring another property rather than extending a
		/// sequence.
		/// </summary>
		public static LocId UmpVoice_PlayBall0 { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId CatchWithDive_WhatACatch { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId FoulOutOfPlay_ThatsWayFoul { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId SingleLineDrive_HardBallToCatch { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId StruckLooking_OhDear { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId HitOffWall_StaysInPark { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId SwingMiss_SwingAndMiss { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId BallCount_PitcherAhead0And2 { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId CloseTagOut_DoesntGetThere { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId ObviousHR_WhatAShot { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// ScoreAnnouncement_ properties hold only identifiers. Nothing here inspects scores or
		/// innings, so any decision about when to use them rests with callers.
		/// </summary>
		public static LocId ScoreAnnouncement_TeamsLevelNextInning { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId HitsLiner_ThatBallRipped { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId DivingCatch_SpectacularCatch { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId FoulOutOfPlay_OneForAFan { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId UnsureHR_DangerWillRobinson { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId InningStatusPart1_BottomOfFifth { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId StrikesSwinging_ThatsTwo { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId TwoRuns_ScoreTwoWithThatHit { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// StadiumIntro_ and TeamIntroPt entries are plain static values like the rest. They are
		/// not grouped into a list or keyed by stadium or team, so a caller must name the exact
		/// property it wants.
		/// </summary>
		public static LocId StadiumIntro_TripleEhPark { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId GenHomeRun_Hammertime { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId GenHomeRun_DingDong { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId General_ThankYouVeryMuch { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId MinorMiss_JustABitOutside { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId GenHomeRun_GladImNotBaseball { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId GenHomeRun_BidAdieu { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId StrikesSwinging_SitsHimDown { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId MatchStart_YouveBeenWaitingFor { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId HomeTeamGS_WhatFansLove { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId HitEasy_CashesIn { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// Because the getter is never inlined, a read of a property such as UnsureHR_UhOh appears
		/// in call stacks and profilers as a call to its get accessor. The value is not copied
		/// directly into the calling method's code.
		/// </summary>
		public static LocId UnsureHR_UhOh { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId HitsLiner_GotTheBarrel { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId GenHomeRun_HeHammeredThatOne { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId OutAfterSteal_CaughtStealing { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId TeamIntroPt2_CutThroats { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId BreakingIntro_SuspectSomeKs { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId ObviousHR_ChristmasIsComingEarly { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// Bunt_ and StealsABase_ properties sit among unrelated prefixes. Grouping by situation
		/// exists only in the naming, not in any nested type or region.
		/// </summary>
		public static LocId Bunt_TestingTheInfield { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId ForceHome_OutAtHome { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId CatchWithDive_FantasticCatch { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId MatchResultsAwayWin_VisitorsWin { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId DoubleHit_ShouldGoForTwo { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId GenHomeRun_BeGoneBaseball { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId ResultsEasyWin_GreatOneHorribleOther { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId SingleFlyBall_GetHimToFirst { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId FailHitsBatter_GivesUpAFreebie { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId StrikesCurveball_FilthyCurveball { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId GenHomeRun_KissThatGoodbye { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId Bunt_GivesItATap { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// HRPt2Fail_CloseNoCigar follows the same get-only, non-inlined pattern. Its value can be
		/// set only during the type's static initialization and is read-only after that.
		/// </summary>
		public static LocId HRPt2Fail_CloseNoCigar { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId General_Abracadabra { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId SingleHit_ShouldBeAHit { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId HitsLiner_Pea { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId BallCount_BatterBehind2And0 { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId GenHomeRun_MyGodFather { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId StealsABase_GetsTheSteal { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// MatchTie_NoTiesInBaseball, like every LocId here, is exposed without validation. If no
		/// static initializer assigns it, a read returns default(LocId) rather than throwing.
		/// </summary>
		public static LocId MatchTie_NoTiesInBaseball { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId MissEasy_MissedMistake { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId FlyFoulHR_JustLongStrike { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// Callers reach these properties by name, so their order in this list does not matter to
		/// them. A new line keeps to the pattern: a public static get-only LocId property whose get
		/// accessor carries MethodImplOptions.NoInlining.
		/// </summary>
		public static LocId GenericPitcherIntro_GotHisGameFaceOn { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	}
}
