namespace Strings {
	using Ixtarex.Engine;

	public partial class CommentatorLines {
		/// <summary>
		///  #[Speech]
		///  Comm: Recorded as an Error
		/// </summary>
		public static LocId DropBall_RecordedAsAnError { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: He had a Bead
		/// </summary>
		public static LocId CatchFlyStanding_HeHadABead { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Thank You and Good Night
		/// </summary>
		public static LocId MatchResultsAwayWin_ThankYouGoodNight { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Giddy Up Gone
		/// </summary>
		public static LocId ObviousHR_GiddyUpGone { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Meet Uncle Charlie
		/// </summary>
		public static LocId ThrowsBreaking_MeetUncleCharlie { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Strike One
		/// </summary>
		public static LocId SK1_SteerikeOne { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Over and Out
		/// </summary>
		public static LocId MatchResultsHomeWin_OverAndOut { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: And He Grounds Out
		/// </summary>
		public static LocId EasyGroundOut_AndHeGroundsOut { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Holy Corn Dogs
		/// </summary>
		public static LocId ObviousHR_HolyCornDogs { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Thank You and Goodbye
		/// </summary>
		public static LocId GenHomeRun_ThankYouAndGoodbye { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: And He Goes Up and Gets It
		/// </summary>
		public static LocId JumpingCatch_HeGoesUpAndGetsIt { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: That's a win to the Home Team
		/// </summary>
		public static LocId MatchResultsHomeWin_WinToHomeTeam { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: This one ends in a tie.
		/// </summary>
		public static LocId MatchTie_ThisOneEndsInATie { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Good Day
		/// </summary>
		public static LocId General_GoodDay { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: That's three
		/// </summary>
		public static LocId InningChange_ThatsThree { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: That'll score three
		/// </summary>
		public static LocId ThreeRuns_ThatllScoreThree { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Can of Corn
		/// </summary>
		public static LocId CatchFlyStanding_CanOfCorn { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: He Goes and Gets It
		/// </summary>
		public static LocId JumpingCatch_HeGoesAndGetsIt { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Fastball Command
		/// </summary>
		public static LocId ThrowsFastball_FastballCommand { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: G'Day Mate
		/// </summary>
		public static LocId ObviousHR_GdayMate { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Are You Ready
		/// </summary>
		public static LocId MatchStart_AreYouReady { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Au Revoir
		/// </summary>
		public static LocId GenHomeRun_AuRevoir { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: You Gotta Be Kidding Me
		/// </summary>
		public static LocId General_YouGottaBeKiddingMe { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: This One's Gonna Be Foul.
		/// </summary>
		public static LocId FoulBall_ThisOnesGoingFoul { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Good Morning and Good Night
		/// </summary>
		public static LocId GenHomeRun_GoodMorningGoodNight { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Nice
		/// </summary>
		public static LocId DivingCatch_Nice { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Holy Cow
		/// </summary>
		public static LocId HomeTeamGS_HolyCow { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Home team needs some runs if they want a shot.
		/// </summary>
		public static LocId InningStatusPart2AwayWinning_HomeTeamNeedsRuns { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Oh tough play. Won't be a hit
		/// </summary>
		public static LocId SingleGroundBall_WontBeHR { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Kong
		/// </summary>
		public static LocId General_Kong { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Nice Running Catch
		/// </summary>
		public static LocId CatchFlyRunning_NiceRunningCatch { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Easy Come
		/// </summary>
		public static LocId GenHomeRun_EasyCome { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Heaven Isn't Far Away
		/// </summary>
		public static LocId ObviousHR_HeavenIsntFarAway { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: You Gotta Be Kidding Me
		/// </summary>
		public static LocId DropBall_GottaBeKiddingMe { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Are You Kidding Me?
		/// </summary>
		public static LocId StruckLookingr_AreYouKiddingMe { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Gonna Leave a Mark
		/// </summary>
		public static LocId GenHomeRun_GonnaLeaveAMark { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Whoop There It Is
		/// </summary>
		public static LocId General_WhoopThereItIs { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Ring a Ding Dong
		/// </summary>
		public static LocId GenHomeRun_RingADingDong { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: He Should Have Done Better On That One
		/// </summary>
		public static LocId MissEasy_ShouldHaveDoneBetter { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Thank You and Good Night
		/// </summary>
		public static LocId MatchResultsHomeWin_ThankYouGoodNight { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Oh My Oh My
		/// </summary>
		public static LocId GenHomeRun_OhMyOhMy { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Back, Back, Back.
		/// </summary>
		public static LocId HRPt1_BackBackBack { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Extra Bases
		/// </summary>
		public static LocId DoubleHit_ExtraBases { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Great Defense!
		/// </summary>
		public static LocId JumpNearWall_GreatDefense { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Bottom of the third now.
		/// </summary>
		public static LocId InningStatusPart1_BottomOfThird { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Not His Pitch
		/// </summary>
		public static LocId SKNoSwing_NotHisPitch { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Set Him Up
		/// </summary>
		public static LocId StrikesSwinging_SetHimUp { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Ba Bow
		/// </summary>
		public static LocId StrikesSwinging_BaBow { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Pitcher's ahead, 0 and 1.
		/// </summary>
		public static LocId BallCount_PitcherAhead0And1 { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Will He Get There?
		/// </summary>
		public static LocId ClosePlay_WillHeGetThere { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: A very hard hit ball
		/// </summary>
		public static LocId SingleLineDrive_HardHitBall { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Great battle between two teams
		/// </summary>
		public static LocId ResultsCloseGame_GreatBattleBetweenTwoTeams { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Hey Hey Beautiful Day for Baseball
		/// </summary>
		public static LocId MatchStart_BeautifulDay { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: He Knew It Was Comin
		/// </summary>
		public static LocId GenHomeRun_KnewItWasComing { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Can this one find a hole
		/// </summary>
		public static LocId HitGroundBall_CanThisOneFindHole { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Hello Baseball!
		/// </summary>
		public static LocId MatchIntro_HelloBaseball { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Close but an out
		/// </summary>
		public static LocId JumpNearWall_CloseButAnOut { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: One Run One Comes Home
		/// </summary>
		public static LocId OneRun_OneComesIn { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Booya
		/// </summary>
		public static LocId General_Booya { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: He Goes up and Gets It
		/// </summary>
		public static LocId JumpingCatch_HeGotIt { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: See You Later
		/// </summary>
		public static LocId GenHomeRun_SeeYouLater { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Can't have ties in baseball
		/// </summary>
		public static LocId MatchTie_CantHaveTiesInBaseball { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Score three with that hit
		/// </summary>
		public static LocId ThreeRuns_ScoreThreeWithThatHit { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Thanks and Good Night
		/// </summary>
		public static LocId GenHomeRun_ThanksGoodNight { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Oh well he gets that one through
		/// </summary>
		public static LocId SingleGroundBall_GetsItThrough { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Good Luck Catching Up
		/// </summary>
		public static LocId FastballIntro_GoodLuckCatchingUp { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Can't Touch This
		/// </summary>
		public static LocId GenHomeRun_CantTouchThis { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Hook a Line Sinker
		/// </summary>
		public static LocId StrikesSwinging_HookLineSinker { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Strike Two
		/// </summary>
		public static LocId SK2_StrikeTwo { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Let's see what this guy's got.
		/// </summary>
		public static LocId GenericPitcherIntro_LetsSeeWhatThisGuysGot { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Let's see that determination, guys!
		/// </summary>
		public static LocId GenericPitcherIntro_SeeDetermination { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Mommy
		/// </summary>
		public static LocId General_Mommy { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: This guy can throw gas.
		/// </summary>
		public static LocId FastballIntro_GuyCanThrowGas { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Count is even, 2 and 2
		/// </summary>
		public static LocId BallCount_CountEven2And2 { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Sweet Mother of Mary
		/// </summary>
		public static LocId GenHomeRun_SweetMotherOfMary { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Great collison
		/// </summary>
		public static LocId SingleLineDrive_HitsAPea { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: And it's a nice solid hit
		/// </summary>
		public static LocId HitsLiner_CouldHangLaundry { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Play Ball!
		/// </summary>
		public static LocId UmpVoice_PlayBall1 { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: It's Like a Corn Field
		/// </summary>
		public static LocId StadiumIntro_CornField { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Yes He Did
		/// </summary>
		public static LocId General_YesHeDid { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Bada bing Bada Boom
		/// </summary>
		public static LocId General_BadaBingBadaBoom { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: They Were Talking About That One All Night
		/// </summary>
		public static LocId GenHomeRun_BallWasHitATonne { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: That's Baseball
		/// </summary>
		public static LocId CatchLiner_ThatsBaseball { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: One Run One Comes Home
		/// </summary>
		public static LocId OneRun_OneComesHome { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Here we go...
		/// </summary>
		public static LocId MatchIntro_HereWeGo { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Heads Up on that One
		/// </summary>
		public static LocId CatchLiner_HeadsUp { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Express Delivery to the Fans
		/// </summary>
		public static LocId GenHomeRun_ExpressDeliveryToFans { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Gooone
		/// </summary>
		public static LocId GenHomeRun_Gooone { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: That Stock Just Went Up on the Exchange
		/// </summary>
		public static LocId GenHomeRun_StockExchange { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: You'll Do Nothing With That
		/// </summary>
		public static LocId StrikesSwinging_YoullDoNothing { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: That's 2 Outs
		/// </summary>
		public static LocId GroundRule_ThatsTwo { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: He Needs to Head up on this One
		/// </summary>
		public static LocId HitMiddle_HeadsUp { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Want a Souvenir
		/// </summary>
		public static LocId FoulBall_WantASouvenir { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Could be a close one
		/// </summary>
		public static LocId ClosePlay_CouldBeCloseOne { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: This Guy Can Hit
		/// </summary>
		public static LocId BatterIntroStrong_ThisGuyCanHit { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: A tie game ending this inning.
		/// </summary>
		public static LocId ScoreAnnouncement_TiedNextInning { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Going, Going...
		/// </summary>
		public static LocId HRPt1_GoingGoing { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Forget About That One
		/// </summary>
		public static LocId GenHomeRun_ForgetAboutThatOne { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Shot, Shot, Shot
		/// </summary>
		public static LocId ObviousHR_ShotShotShot { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: The Fans Go Home Happy
		/// </summary>
		public static LocId MatchResultsHomeWin_FansGoHomeHappy { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Manager Won't Be Happy
		/// </summary>
		public static LocId BasketCatch_ManagerWontBeHappy { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Should Be Out
		/// </summary>
		public static LocId EasyGroundOut_ShouldBeOut { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: The Visiting Team are Struggling in this Stadium
		/// </summary>
		public static LocId InningStatusPart2HomeWinning_VisitorsStruggling { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Count is 2 and 1.
		/// </summary>
		public static LocId BallCount_CountIs2And1 { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: What a Blast
		/// </summary>
		public static LocId GenHomeRun_WhatABlast { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Shabam!
		/// </summary>
		public static LocId GenHomeRun_Shabam { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Right Back at Ya'
		/// </summary>
		public static LocId HitMiddle_RightBackAtYa { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Visit From the Coach
		/// </summary>
		public static LocId BaseBalls_VisitFromCoach { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Blistering Fastball
		///  Game Section: Pitch Speed
		///  (Only plays when the pitch is above 100+ kph)
		/// </summary>
		public static LocId ThrowsFastball_BlisteringFastball { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Two Comes In
		/// </summary>
		public static LocId TwoRuns_TwoComeIn { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Bottom of the seventh now.
		/// </summary>
		public static LocId InningStatusPart1_BottomOfSeventh { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: He'll die a little with every pitch.
		///  Game Section: Pitcher Life
		///  (Only plays when the pitcher has < 50%)
		/// </summary>
		public static LocId GenericPitcherIntro_ThisGuyLooksNervous { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Hits a Fly Ball
		/// </summary>
		public static LocId HitFlyBall_HitsAFlyBall { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Strike!
		/// </summary>
		public static LocId SK1_Strike { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Pitcher Got Away With One
		/// </summary>
		public static LocId MissEasy_PitcherGotAwayWithOne { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: That's A Heater
		/// </summary>
		public static LocId ThrowsFastball_ThatsAHeater { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Count is 0 and 1.
		/// </summary>
		public static LocId BallCount_CountIs0And1 { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Playing Small Ball
		/// </summary>
		public static LocId Bunt_PlayingSmallBall { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Can He Get Him?
		/// </summary>
		public static LocId ClosePlay_CanHeGetHim { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Gonna be a Close One
		/// </summary>
		public static LocId ClosePlay_GonnaBeCloseOne { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: You Are. Out.
		/// </summary>
		public static LocId ForceAny_YouAreOut { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Two Runs Scored
		/// </summary>
		public static LocId TwoRuns_TwoRunsScored { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm:
		///  Count is 2 balls and 0 strikes.
		/// </summary>
		public static LocId BallCount_HittersCount2And0 { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Runner Takes off
		/// </summary>
		public static LocId SingleStealAttempt_RunnerTakesOff { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Got a ticket To Heaven
		/// </summary>
		public static LocId GenHomeRun_GotATicket { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: He Wouldn't Have Thrown That Pitch
		/// </summary>
		public static LocId GenHomeRun_WouldntHaveThrownPitch { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Close But Home Wins
		/// </summary>
		public static LocId ResultsCloseGame_CloseButHomeWins { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: I Mean Wow
		/// </summary>
		public static LocId GenHomeRun_IMeanWow { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Cuts Him Down
		/// </summary>
		public static LocId OutAfterSteal_CutsHimDown { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Do You Think That's Gone
		/// </summary>
		public static LocId GenHomeRun_DoYouThinkThatsGone { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Now You See Me
		/// </summary>
		public static LocId ObviousHR_NowYouSeeMe { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: How Good Is That
		/// </summary>
		public static LocId HomeTeamGS_HowGoodIsThat { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Something like that just steals a base hit.
		/// </summary>
		public static LocId DivingGroundBall_StealsABaseHit { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Ask You to Leave
		/// </summary>
		public static LocId GenHomeRun_AskYouToLeave { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Will this one be another souvenir
		/// </summary>
		public static LocId UnsureHR_WillThisBeAnotherSouvenir { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Checkmate
		/// </summary>
		public static LocId GenHomeRun_Checkmate { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Be Free Baseball, Be Free.
		/// </summary>
		public static LocId ObviousHR_BeFreeBaseball { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Whoop There It Is
		/// </summary>
		public static LocId GenHomeRun_WhoopThereItIs { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Runners Go
		/// </summary>
		public static LocId MultiStealAttempt_RunnersGo { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		///  #[Speech]
		///  Comm: Holy, Hanna!
		/// </summary>
		public static LocId GenHomeRun_HolyHanna { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
	}
}
