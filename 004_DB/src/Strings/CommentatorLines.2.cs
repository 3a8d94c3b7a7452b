/*
 * Exposes a flat set of static, read-only LocId handles on CommentatorLines, one per named entry,
 * which callers read by property name. None of them has an initializer or setter here, so each
 * returns the default LocId until CommentatorLines' static initialization stores a value in its
 * backing field. Every getter is marked NoInlining, so each read stays a real call to the
 * accessor. No member refers to another, no state is shared beyond the containing class, and the
 * order of declaration carries no meaning for lookup.
 */
using Ixtarex.Engine;
using System.Runtime.CompilerServices;

namespace Strings
{
	public partial class CommentatorLines
	{
		/// <summary>
		/// Each property has the same shape: a get-only static auto-property whose generated
		/// backing field is read-only. Only a static field initializer or the static constructor of
		/// CommentatorLines can store its value, and any assignment from elsewhere fails to
		/// compile. Once type initialization is over, the value cannot change.
		/// </summary>
		public static LocId GenHomeRun_ByeByeBaseball { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		/// <summary>
		/// MethodImplOptions.NoInlining applies to the get accessor alone. It stops the JIT from
		/// replacing a read such as CommentatorLines.HitGroundBall_WormBurner with a direct load of
		/// the backing field, so the accessor stays a separate method call with its own frame, even
		/// in optimized builds.
		/// </summary>
		public static LocId HitGroundBall_WormBurner { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		/// <summary>
		/// TeamIntroPt2_Riptide and TeamIntroPt1_Riptide, declared further down, are independent
		/// properties. Nothing in this class links a Pt1 entry to its Pt2 counterpart beyond the
		/// shared spelling, so renaming or removing one leaves the other untouched.
		/// </summary>
		public static LocId TeamIntroPt2_Riptide { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId BatterIntroStrong_CarefulWithThisOne { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		/// <summary>
		/// The text after the underscore is only part of the identifier. The LocId a property
		/// returns is whatever static initialization stored, and nothing here derives it from the
		/// name.
		/// </summary>
		public static LocId BallCount_PayoffPitchComin { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId DoubleHit_WellHitBall { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId BaseBalls_ThatsAWalk { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId ResultsEasyWin_GameSetMatch { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId GenHomeRun_BackBackGone { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId ClosePlay_WillHeGetHim { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId CloseTagOut_BangBangPlay { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId SingleLineDrive_NoOnesCatching { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId ThrowsFastball_Smokin { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId CatchWithDive_HighlightReels { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId GenHomeRun_Gesundheit { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId InningStatusPart1_TopOfSecond { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		/// <summary>
		/// Reading any of these static properties first runs CommentatorLines' type initialization
		/// if it has not run yet. The first access can therefore cost more than later ones. If that
		/// initialization throws, the read surfaces a TypeInitializationException, and later reads
		/// of any static member of the class throw again.
		/// </summary>
		public static LocId MatchStart_LetsDoThis { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId StrikesSwinging_GrabsSomePine { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId General_MadnessInsanity { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId HitByPitch_TakeYourBase { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId BasketCatch_Flashy { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId GenHomeRun_GottaBeKiddingMe { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId HitGroundBall_WillGetThrough { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId MatchIntro_StartYourEngines { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId GenHomeRun_BonjourMonAmie { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId GenHomeRun_HitLikeItWasBP { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId SwingOutside_Ouch { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId JumpNearWall_SavesAHomerun { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		/// <summary>
		/// The runtime blocks other threads until type initialization completes. Concurrent first
		/// reads of properties like this one therefore see whatever values that initialization
		/// assigned, with no locking needed in the getter.
		/// </summary>
		public static LocId TeamIntroPt2_Revos { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId ObviousHR_WouldntBeYa { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId JumpingCatch_WhatACatch { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId FailedPitch_HaveToBeBlind { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId FailedPitch_PitcherServesItUp { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		/// <summary>
		/// MatchResultsHomeWin_HomeTeamWins and MatchResultsHomeWin_HomeTeamTakesThisOne share a
		/// prefix but remain independent members. Whether they return distinct LocId values depends
		/// only on what static initialization assigns to each; nothing here enforces uniqueness
		/// across properties.
		/// </summary>
		public static LocId MatchResultsHomeWin_HomeTeamWins { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId ThrowsBreaking_UncleCharlie { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId BatterIntroStrong_PowerHitter { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId GenHomeRun_GoodMorning { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId MatchIntro_GetReadyToPlayBall { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId DropBall_HeShouldHaveHadThat { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId GenHomeRun_ServeDrinksOnFlight { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId GenHomeRun_ExitStageLeft { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId StrikesCurveball_PitcherOnFire { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId ThrowsBreaking_Filthy { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId GenHomeRun_HowDoYouLikeMeNow { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId ThreeRuns_ThreeComeHome { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId TagSafe_HeMakesIt { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId WeakHit_DontThinkGotDistance { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId MatchResultsHomeWin_HomeTeamTakesThisOne { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId GroundRule_NotQuiteHR { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId JumpingCatch_LeapsAndMakesCatch { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId MatchResultsAwayWin_VisitorsVictorious { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId ObviousHR_OhMommy { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId GenericPitcherIntro_HesGotThatLook { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId DropBall_WhatHappenedThere { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId SingleGroundBall_AlwaysNeedy { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId HitFlyBall_ThatllStayInPark { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId GenHomeRun_ExpressFans { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId StadiumIntro_RevosStadium { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId HomeTeamGS_CanYouDigIt { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId GenHomeRun_WishIsMyCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId General_GoodDaySir { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId HitEasy_Beauty { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId AwayTeamHR_NotWhatFansWanted { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId GenHomeRun_GetOuttaHere { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId StrikesCurveball_PulledTheString { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId JumpNearWall_WarningTrackPower { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		/// <summary>
		/// The digits in BallCount_PitcherAhead2And1 are plain identifier characters. No
		/// ball-and-strike count is computed from them, and nothing here maps a numeric count such
		/// as 2 and 1 to one of the BallCount_ entries. A caller must pick the property by name.
		/// </summary>
		public static LocId BallCount_PitcherAhead2And1 { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId MissEasy_OhDear { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId ForceHome_DoesNotScore { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId ShoestringCatch_NiceGrab { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId OverOutfielder_HitTheLacesOff { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId StrikesSwinging_MissedByThatMuch { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		/// <summary>
		/// The trailing 2 belongs to the identifier UmpVoice_PlayBall2, and no property named
		/// UmpVoice_PlayBall is declared in this listing. Two declarations of the same member name
		/// within CommentatorLines fail to compile, so any new entry needs a name not already used.
		/// </summary>
		public static LocId UmpVoice_PlayBall2 { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId GenHomeRun_Alligator { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId GenHomeRun_CrushedToBack { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId ObviousHR_NoDoubtHR { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId ObviousHR_SurveySaysGone { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId StrikesSwinging_ThatsOne { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId General_AnotherDayAtOffice { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId GreatPlayHT_Whooo { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId BaseBalls_PitcherStruggling { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId TeamIntroPt1_DirtDevils { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId HitMiddle_WatchOut { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId DropBall_AyCaramba { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId TeamIntroPt1_Riptide { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId ThreeRuns_ThreeRunsScored { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId StealsABase_HesInThereSafe { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId OneRun_ARunScores { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		/// <summary>
		/// BallCount_CountIsFull, like BallCount_CountIs3And1 and BallCount_CountIs1And1 further
		/// down, is looked up by name only. This class holds no table that orders or groups the
		/// BallCount_ entries.
		/// </summary>
		public static LocId BallCount_CountIsFull { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId CriticalHit_ComesThroughWithHit { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId GroundRule_HopsOverTheFence { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId ObviousHR_SeeYouLater { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId StadiumIntro_RiptidePark { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId FoulOutOfPlay_BallOutOfPlay { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId GenHomeRun_Crushed { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId HRPt2Fail_ThatsGonnaStayInBallPark { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId SwingMiss_SwingingForFences { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId OneRun_AndHeComesHome { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId CriticalHit_ClutchHit { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId HomeTeamHR_ForALuckyFan { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId StruckLooking_NotInterestedSwinging { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		/// <summary>
		/// SK2_InForAnotherStrike follows the same read-only, non-inlined getter pattern as every
		/// other entry. Its return value comes only from static initialization.
		/// </summary>
		public static LocId SK2_InForAnotherStrike { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId MissEasy_GoodnessGracious { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId DoubleHit_NiceTwoBagger { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId BallCount_CountIs3And1 { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId HitOffWall_OffTheWall { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId CatchLiner_Lucky { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId HitsLiner_HitHadSomeHair { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		/// <summary>
		/// TeamResults_Liberties and TeamIntroPt1_Liberties are separate members with separate
		/// backing fields. Changing the value assigned to one during initialization does not affect
		/// the other.
		/// </summary>
		public static LocId TeamResults_Liberties { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId UnsureHR_DeepFlyBall { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId TeamIntroPt1_Revos { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId SingleFlyBall_FindsAHole { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId ClosePlay_WhatsItGonnaBe { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId General_HowYouLikeMeNow { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId WeakHit_AllYouveGot { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId General_AreYouKiddingMe { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId General_Whammy { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId ObviousHR_NotSureBallWillLand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId UnsureHR_CouldBeDanger { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId GenHomeRun_Speechless { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId ObviousHR_ThatWasMonsterShot { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId TagSafe_InThere { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId GenHomeRun_PitcherWhiplash { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId TriplePlay_RareTriplePlay { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId HitGroundBall_OnTheGround { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId SingleGroundBall_OneHadEyes { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId HitByPitch_AtLeastHesOnBase { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		/// <summary>
		/// InningStatusPart1_TopOfNinth, InningStatusPart1_TopOfSecond and
		/// InningStatusPart1_TopOfThird are individual properties rather than an indexed
		/// collection. Nothing here turns an inning number into one of them, and the members cannot
		/// be enumerated by number without reflection over the property names.
		/// </summary>
		public static LocId InningStatusPart1_TopOfNinth { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId OneRun_BatterKnocksInARun { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId GenHomeRun_BigBoyBlast { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId BasketCatch_ShowingOff { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId DropBall_AndThatsAnError { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId InningStatusPart1_TopOfThird { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId ObviousHR_UpUpAndAway { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId TwoRuns_TwoComeHome { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId DoublePlayFail_NotGonnaRollAPair { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId GenHomeRun_AnotherTimeZone { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId OneRun_ThatllScoreARun { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		public static LocId TeamIntroPt1_Liberties { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		/// <summary>
		/// Reflection over CommentatorLines lists properties like ObviousHR_SacrificedAChicken as
		/// public static members with a getter and no setter. Calling SetValue on one of them
		/// through reflection fails because no set accessor exists.
		/// </summary>
		public static LocId ObviousHR_SacrificedAChicken { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		/// <summary>
		/// To add an entry, declare another property of this shape and give it a value during
		/// static initialization. A declared property left unassigned still compiles and reads as
		/// default(LocId) at run time, which is null if LocId is a reference type.
		/// </summary>
		public static LocId BallCount_CountIs1And1 { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	}
}
