/*
 * Declares a flat set of static, read-only LocId values on CommentatorLines, which callers read
 * through their property names. Each is a get-only auto-property with no initializer, so its value
 * can be set only by a static constructor of the class. Until that runs, or if there is none, each
 * reads as the default value of LocId. Every getter is marked MethodImplOptions.NoInlining, so
 * each read stays a real method call that the JIT does not fold into the caller. Nothing here ties
 * one entry to another, so choosing, ordering or pairing lines is left to the code that reads
 * them.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Engine;

namespace Strings;
public partial class CommentatorLines
{
	/// <summary>
	/// Sets the pattern that every member repeats. The compiler-made backing field of a static
	/// get-only auto-property can be written only from a static initializer or a static
	/// constructor. The first read of any of these properties runs that constructor, if the class
	/// has one, and the runtime runs it once even when several threads read at the same moment.
	/// With no setter, ordinary C# code cannot replace the value afterwards.
	/// </summary>
	public static LocId OutAfterSteal_GotHim { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	/// <summary>
	/// The attribute sits on the get accessor and not on the property because MethodImplAttribute
	/// applies to methods, and the accessor is the method here. Moving it onto the property itself
	/// would not compile.
	/// </summary>
	public static LocId HitMiddle_ComeBacker { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId CatchFlyStanding_EasyOut { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId TeamResults_DirtDevils { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId BatterIntroStrong_HeavyHitterComingUp { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	/// <summary>
	/// ForceAny_Seeya and GenHomeRun_SeeYa, further down, differ both in prefix and in letter case.
	/// C# member names are case-sensitive, so these are two members with separate values.
	/// </summary>
	public static LocId ForceAny_Seeya { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId WeakHit_BigGustOfWind { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId ShoestringCatch_WhatAPlay { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId General_GiddyUp { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	/// <summary>
	/// Members that share a prefix, such as the GenHomeRun_ ones starting here, are scattered
	/// through the listing and are neither grouped nor sorted. Position in this file carries no
	/// meaning, so find a member by its name. Search the whole class before adding one, because a
	/// repeated name is a compile error.
	/// </summary>
	public static LocId GenHomeRun_HitHigherSky { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId ObviousHR_NowRunToHome { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId ClosePlay_GonnaBeClose { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	/// <summary>
	/// Nothing in this class links HRPt1_HasItGotEnough to HRPt2Success_JustOverTheWall or the
	/// HRPt2Fail_ members. Which one is read after which is decided entirely by the caller.
	/// </summary>
	public static LocId HRPt1_HasItGotEnough { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId ThrowsFastball_ThatHadMustard { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId MissEasy_NotGoodForContract { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId SwingOutside_FooledHim { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId ThrowsFastball_FastBall { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId TripleHit_BallStayedHit { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId BreakingIntro_HasSomeNastyStuff { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	/// <summary>
	/// Shares its suffix with MainMenu_BallisticBaseball but is a separate property. The two can be
	/// assigned different values, and changing one leaves the other as it was.
	/// </summary>
	public static LocId GenHomeRun_BallisticBaseball { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId FoulBall_Foul { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId TeamResults_CutThroats { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId HitFlyBall_PopsHimUp { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId HomeTeamHR_DoingItForCrowd { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	/// <summary>
	/// MatchStart_GameOn and MatchStart_ItsTime are alternatives under one prefix. The class
	/// exposes no array, list or lookup by prefix, so a caller that picks one at random has to
	/// build its own set of candidates.
	/// </summary>
	public static LocId MatchStart_GameOn { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId HRPt2Fail_NotEnough { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId ObviousHR_SizeableDeposit { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId StruckLooking_GoodnessGracious { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId FoulOutOfPlay_JustGetsAPiece { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	/// <summary>
	/// This name ends in a word rather than a phrase, yet it is still a plain LocId like the rest.
	/// Nothing here marks it, or any member, as taking arguments or forming a question.
	/// </summary>
	public static LocId MatchTie_EndsInTieQuestion { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId GenHomeRun_SeeYa { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId BallCount_PitcherBehind2And0 { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId StrikesSwinging_ThatsThree { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId General_AreYouSerious { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	/// <summary>
	/// SKNoSwing_NotGonnaDoIt and OutAfterSteal_NotGonnaDoIt reuse one suffix under different
	/// prefixes. They are independent members, so editing the value behind one leaves the other
	/// unchanged.
	/// </summary>
	public static LocId SKNoSwing_NotGonnaDoIt { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId CatchFlyRunning_SolidDefense { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId GenHomeRun_NeverComeBack { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId GenHomeRun_GoneGoneGone { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId MatchStart_ItsTime { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId GenHomeRun_HolyGuacamole { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId GenHomeRun_JiminyChristmas { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId ForceSecond_EasyOutAtSecond { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	/// <summary>
	/// The inning-status entries come in pieces: InningStatusPart1_BottomOfEighth and the two
	/// InningStatusPart2 members for the away and home side. The class enforces no order or pairing
	/// among them, so a caller that builds one announcement must read them in the order it wants.
	/// </summary>
	public static LocId InningStatusPart2AwayWinning_AwayTeamDoingWell { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId ObviousHR_BallWillLeaveACrater { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId StrikesSwinging_GoesDownSwinging { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId TriplePlay_DontSeeVeryOften { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId TeamIntroPt1_CutThroats { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId GenHomeRun_MoonShot { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId TriplePlayFail_TriplePlaysAreRare { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId SingleHit_ThatllDoYa { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId StrikesSwinging_GotEm { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId ObviousHR_HereComesTheBoom { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId ForceAny_Routine { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId GroundRule_PutHimInScoring { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId DropBall_MotherOfCapricorn { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId StrikesSwinging_ThreeAway { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	/// <summary>
	/// BallCount_PayoffPitch and BallCount_HereComesPayoffPitch have close but different names, so
	/// a caller has to spell out which one it means. A similar pair is HitsLiner_FrozenRope and
	/// SingleLineDrive_FrozenRopeHit.
	/// </summary>
	public static LocId BallCount_PayoffPitch { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId General_MyOhMy { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId EasyGroundOut_HeGroundsOutEasy { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId GenHomeRun_CanYouSayGone { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId BallCount_HereComesPayoffPitch { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId ObviousHR_SouvenirForGreenlandKid { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId GenericPitcherIntro_WhosGonnaWin { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId GenHomeRun_WantThatPitchBack { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	/// <summary>
	/// SK1_StrikeOne and SK2_ThatsAnotherStrike carry numbers in their prefixes, but they are
	/// ordinary independent properties. Nothing here checks that they are read in numeric order.
	/// </summary>
	public static LocId SK1_StrikeOne { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId StruckLooking_StruckOutLooking { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId CatchFlyStanding_NeverHadADoubt { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId ObviousHR_SignedSealedDelivered { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId GenHomeRun_Ouch { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId SK2_ThatsAnotherStrike { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId GenHomeRun_WhosYourDaddy { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId GenHomeRun_GoesBallistic { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId HRPt2Success_JustOverTheWall { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId InningStatusPart1_BottomOfEighth { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId GenHomeRun_ExpressDelivery { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId GenHomeRun_CouldThatBallBeHitHarder { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId ForceFirst_GetsHimOnFirst { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	/// <summary>
	/// GenHomeRun_Dynamite and GenHomeRun_Dynomite, lower down, are two distinct members whose
	/// names differ by one letter. Both must be kept if callers use both.
	/// </summary>
	public static LocId GenHomeRun_Dynamite { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId General_MotherOfPearl { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId StealsABase_InThere { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId CatchFlyRunning_ReadsItWell { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId GenHomeRun_PeaceOutBro { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId HitsLiner_FrozenRope { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId OutAfterSteal_NotGonnaDoIt { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId SingleLineDrive_FrozenRopeHit { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId TeamIntroPt2_Liberties { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId ThreeRuns_ThreeComeIn { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId SingleHit_ShouldGetOnFirst { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId GenHomeRun_NoDoubter { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId DoubleHit_CouldGetTwoHere { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId HitMiddle_BackUpMiddle { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	/// <summary>
	/// Like every member, this getter does no work of its own beyond returning its backing field.
	/// Any cost of a read is the call itself plus, on the very first read of any member of the
	/// class, the static constructor.
	/// </summary>
	public static LocId ResultsCloseGame_CloseButVisitorsWin { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId BaseBalls_PitcherLosesBattle { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId FlyFoulHR_Oops { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId BreakingIntro_GuyCanFoolHitters { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId CloseTagOut_TieGoesToTheRunner { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId MissEasy_AreYouKiddingMe { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId DropBall_HamAndEgger { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId MatchIntro_MainEvent { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId PitcherSub_LooksLikeGoingBullPen { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId OutAfterSteal_NoHeDoesnt { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId TeamResults_Riptide { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId TagSafe_HesInThere { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	/// <summary>
	/// The General_ members, such as this one and General_MotherOfPearl above, follow the same
	/// pattern as the rest. Their prefix gives them no special handling in this class.
	/// </summary>
	public static LocId General_Gadzooks { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId GenericPitcherIntro_GuyLooksReadyToPlay { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId GenHomeRun_YippeKiYay { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId HomeTeamGS_DontThinkAnyone { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId StrikesSwinging_HeChoseWisely { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId General_MVP { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId BallCount_SomethingHasToGive { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId GenHomeRun_HereTodayGoneTomorrow { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId FoulOutOfPlay_FightsItOff { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	/// <summary>
	/// This is the only member with the MainMenu_ prefix, yet it lives in the same flat set as the
	/// in-game entries. Code that walks the class by reflection would see it among them.
	/// </summary>
	public static LocId MainMenu_BallisticBaseball { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId MatchIntro_BeautifulDay { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId InningChange_AndThatsTheEnd { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId DoublePlay_GotTwo { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId ObviousHR_BingBam { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId GenHomeRun_HereWeGone { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId CloseTagOut_CloseNoCigar { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId HRPt2Fail_WarningTrackPower { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	/// <summary>
	/// This is the second of the two one-letter-apart GenHomeRun_ names. Renaming either one breaks
	/// every caller that refers to it by name.
	/// </summary>
	public static LocId GenHomeRun_Dynomite { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId BatterIntroStrong_DontMakeMistake { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId General_ARidiculousPlay { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId ShoestringCatch_ShowOff { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId InningStatusPart2HomeWinning_HomeTeamDoingWell { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId BallCount_CountIs1And0 { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId ObviousHR_YouBeauty { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId GenHomeRun_GettingASouvenir { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId ForceAny_ThatsAnOut { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId SubPitcher_NewPitcher { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId ObviousHR_BallWasTattooed { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId GenHomeRun_BombSquad { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	/// <summary>
	/// These long names are part of the public surface, so shortening them is a breaking change for
	/// every reader.
	/// </summary>
	public static LocId GenHomeRun_JustGavePitcherWhiplash { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId JumpingCatch_PhenomenalDefense { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId OverOutfielder_NotGetThisOne { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId GenHomeRun_Conquered { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId SwingOutside_SwungAtBad { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId General_OhDear { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId BallCount_BatterWorkedCountFull { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	public static LocId General_WatchAndLearn { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	/// <summary>
	/// To add a line, declare another property in this same form and also assign it in the class's
	/// static constructor. Without that assignment it silently reads as the default LocId, and
	/// nothing warns when it is read. Removing a member breaks any caller that still names it.
	/// </summary>
	public static LocId DoublePlayFail_MissedTwo { [MethodImpl(MethodImplOptions.NoInlining)] get; }
}
