/*
 * Maps each commentator line, named by a situation prefix and a phrase, to a fixed numeric LocId
 * key through a read-only static property. Every getter returns a uint literal, which C# turns
 * into a LocId through an implicit conversion from uint, so callers get a LocId without building
 * one. The properties hold no state and read nothing, so they can be read in any order and any
 * number of times, and each read gives the same key. Every getter is marked so it stays a real
 * method call instead of being inlined.
 */
using Ixtarex.Engine;
using System.Runtime.CompilerServices;

namespace Strings
{
    public partial class CommentatorLines
    {
		/// <summary>
		/// The part of the name before the underscore is shared by several properties in this
		/// class; HRPt2Success appears again further down with AndItsOuttaHere. The property has
		/// only a getter, so no caller can reassign the key at runtime.
		/// </summary>
		public static LocId HRPt2Success_GoneJustEnough
		{
			// NoInlining stops the JIT from copying this getter's body into its callers, so every
			// read runs this method and does not use a value folded into the calling code. The
			// same attribute sits on each getter here, and a new property should carry it too so
			// that it behaves like the rest.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// 3197494167 is above int.MaxValue (2147483647), so C# would type it as uint even
				// without the suffix; the u keeps the same form as the smaller keys. Any key
				// written here must fall between 0 and 4294967295 to be a valid uint.
				return 3197494167u;
			}
		}
		
		/// <summary>
		/// TripleHit_CouldBeTriple and TripleHit_CouldBeThree further down share a prefix but
		/// return different literals, 819535135 and 2754847447, so callers that pick one or the
		/// other receive distinct LocId values.
		/// </summary>
		public static LocId TripleHit_CouldBeTriple
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// 819535135 fits in an int, so here the u suffix is what makes the literal a uint.
				// Without it the literal would be an int, and the return would depend on a
				// conversion from int to LocId rather than the uint conversion every other getter
				// uses.
				return 819535135u;
			}
		}
		
		public static LocId ResultsEasyWin_Domination
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2703221312u;
			}
		}
		
		/// <summary>
		/// GenHomeRun is the prefix repeated most often in this class, and each of its members
		/// returns a different literal. A new GenHomeRun property needs a number not already
		/// returned here, or it would hand out the same key as an existing one.
		/// </summary>
		public static LocId GenHomeRun_PotOfGold
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 646414868u;
			}
		}
		
		/// <summary>
		/// MatchIntro_AreYouReady and MatchIntro_PlaySomeBall share a prefix. No code here chooses
		/// between them; that choice belongs to whoever reads these properties.
		/// </summary>
		public static LocId MatchIntro_AreYouReady
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1013075881u;
			}
		}
		
		/// <summary>
		/// The getter takes no argument about the pitcher. The same key comes back no matter which
		/// pitcher is being introduced.
		/// </summary>
		public static LocId GenericPitcherIntro_GuyLooksSerious
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1868151759u;
			}
		}
		
		public static LocId HitsLiner_LineDrive
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3386577384u;
			}
		}
		
		public static LocId StrikesSwinging_TwoAway
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1084287093u;
			}
		}
		
		/// <summary>
		/// General_NeverADoubt returns 374329624 and General_Whoop returns 374233571, which start
		/// with the same digits. Check both values when editing either one, so the two keys stay
		/// apart.
		/// </summary>
		public static LocId General_NeverADoubt
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 374329624u;
			}
		}
		
		public static LocId SingleFlyBall_HittingWhereTheyArent
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 578422363u;
			}
		}
		
		public static LocId General_Whoop
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 374233571u;
			}
		}
		
		public static LocId SingleLineDrive_HittingItHard
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1286164728u;
			}
		}
		
		public static LocId SingleHit_TheresAShot
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2740263750u;
			}
		}
		
		/// <summary>
		/// TeamIntroPt2_DirtDevils names one team directly. A line for another team would need its
		/// own property, because no parameter exists to select a team.
		/// </summary>
		public static LocId TeamIntroPt2_DirtDevils
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1455352936u;
			}
		}
		
		/// <summary>
		/// Changing this literal changes the key for every caller at once, since each read goes
		/// through this one getter.
		/// </summary>
		public static LocId SingleStealAttempt_RunnerGoes
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3682953883u;
			}
		}
		
		public static LocId JumpNearWall_MakesCatchAtWall
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3612694101u;
			}
		}
		
		public static LocId FoulBall_FoulButCatchable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1788380010u;
			}
		}
		
		public static LocId GenHomeRun_HastaLaVistaBaby
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1115471996u;
			}
		}
		
		public static LocId GenHomeRun_TouchEmAll
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2334976245u;
			}
		}
		
		public static LocId SingleFlyBall_TexasLeaguer
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1212916058u;
			}
		}
		
		public static LocId FailHitsBatter_Ouch
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3550883967u;
			}
		}
		
		public static LocId HitByPitch_BushLeague
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1061983404u;
			}
		}
		
		/// <summary>
		/// ForceAny_PineIsCalling, ForceAny_BetterLuckNextTime and ForceAny_NextTime form one group
		/// spread through the class. Declaration order does not group them, so look up a group by
		/// its name prefix, not by where it sits.
		/// </summary>
		public static LocId ForceAny_PineIsCalling
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2394761252u;
			}
		}
		
		public static LocId ShoestringCatch_ShoestringCatch
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3874148112u;
			}
		}
		
		public static LocId GenHomeRun_FlightAttendant
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3194213235u;
			}
		}
		
		public static LocId ForceThird_GetEmAtThird
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3877252028u;
			}
		}
		
		/// <summary>
		/// The count exists only in the property name; the getter has no parameters. Each count
		/// needs its own property, as with BallCount_CountIs1And2 and BallCount_CountIsEven2And2
		/// further down.
		/// </summary>
		public static LocId BallCount_CountIs2And0
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1952919324u;
			}
		}
		
		public static LocId ForceAny_BetterLuckNextTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 648983454u;
			}
		}
		
		public static LocId ForceSecond_OutAtSecond
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3942079751u;
			}
		}
		
		public static LocId GenHomeRun_TurnBackTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3792101485u;
			}
		}
		
		/// <summary>
		/// Keys are not ordered by name or group: 50235044 here is far below the 3792101485
		/// returned just above. A range test on the number therefore cannot tell which prefix a key
		/// belongs to.
		/// </summary>
		public static LocId AwayTeamHR_HateToSeeThat
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 50235044u;
			}
		}
		
		public static LocId StrikesSwinging_WontGetFooled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 770001927u;
			}
		}
		
		public static LocId ClosePlay_CouldGoEitherWay
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2014610262u;
			}
		}
		
		public static LocId StealsABase_GetsThereSafely
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2741688593u;
			}
		}
		
		/// <summary>
		/// MatchStart_GetThisStarted returns 1185720197 and MatchStart_LetGameBegin returns
		/// 1185720198, so the two differ by one. A one-digit slip in either literal could make both
		/// properties return the same key.
		/// </summary>
		public static LocId MatchStart_GetThisStarted
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1185720197u;
			}
		}
		
		/// <summary>
		/// ThrowsFastball_Cutter, ThrowsFastball_Cheese and ThrowsFastball_CheesePlease share a
		/// prefix and return separate literals. Nothing here links them beyond the name.
		/// </summary>
		public static LocId ThrowsFastball_Cutter
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2548436799u;
			}
		}
		
		public static LocId SKNoSwing_LookingForWalk
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3925203264u;
			}
		}
		
		public static LocId SingleGroundBall_FindsAHole
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3878674164u;
			}
		}
		
		public static LocId TripleHit_CouldBeThree
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2754847447u;
			}
		}
		
		/// <summary>
		/// The inning appears in the name only. InningStatusPart1_TopOfFourth further down is a
		/// separate property with its own literal, not this one with a different argument.
		/// </summary>
		public static LocId InningStatusPart1_TopOfSeventh
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 246294926u;
			}
		}
		
		/// <summary>
		/// MainMenu_Welcome uses the same LocId type as the in-game lines. Callers get it the same
		/// way, with no separate path for menu text.
		/// </summary>
		public static LocId MainMenu_Welcome
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1382502538u;
			}
		}
		
		public static LocId PitcherSub_SeeWhatThisGuyCanDo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3436532580u;
			}
		}
		
		public static LocId BasketCatch_AreYouSerious
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2031032403u;
			}
		}
		
		public static LocId CatchFlyStanding_FlyBallOut
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 775886102u;
			}
		}
		
		public static LocId FailHitsBatter_ThatsAMistake
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1667855394u;
			}
		}
		
		public static LocId GenHomeRun_MammaMia
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1100571580u;
			}
		}
		
		/// <summary>
		/// Being static, the property is reached as
		/// CommentatorLines.MatchResultsAwayWin_VisitorsWinIt, with no instance needed. Because the
		/// class is partial, other declarations of the same class can add more keys alongside
		/// these.
		/// </summary>
		public static LocId MatchResultsAwayWin_VisitorsWinIt
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 416330349u;
			}
		}
		
		public static LocId StrikesSwinging_FooledByPitch
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1962950712u;
			}
		}
		
		public static LocId General_PinchMeIMustBeDreaming
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2769989131u;
			}
		}
		
		public static LocId GenHomeRun_SeeYaAlligator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3999517905u;
			}
		}
		
		public static LocId SKNoSwing_DidntLikeThat
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1779548437u;
			}
		}
		
		public static LocId MissEasy_HowDidHeMiss
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2010978736u;
			}
		}
		
		/// <summary>
		/// ResultsCloseGame_HomeTeamStealsOne, ResultsCloseGame_OneForTheAges and
		/// ResultsCloseGame_VisitingTeamSteals share a prefix. These getters read no score, so
		/// working out which side won stays with the caller.
		/// </summary>
		public static LocId ResultsCloseGame_HomeTeamStealsOne
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1610616053u;
			}
		}
		
		public static LocId BallCount_WhosGoingToWinBattle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2929937251u;
			}
		}
		
		public static LocId CatchLiner_LuckyThatWasHitHard
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2190357739u;
			}
		}
		
		public static LocId ResultsCloseGame_OneForTheAges
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3025541862u;
			}
		}
		
		public static LocId StrikesCurveball_PullTheHook
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2668965365u;
			}
		}
		
		public static LocId TwoRuns_ThatllScoreTwo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 931453162u;
			}
		}
		
		public static LocId GenericPitcherIntro_IsThisGuyARookie
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2530409962u;
			}
		}
		
		public static LocId ObviousHR_LuncheonMeat
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3044130098u;
			}
		}
		
		public static LocId SubPitcher_BringingInANewArm
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3652000649u;
			}
		}
		
		public static LocId ForceAny_NextTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1391245433u;
			}
		}
		
		public static LocId ForceThird_OutAtThird
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2934089097u;
			}
		}
		
		public static LocId MatchIntro_PlaySomeBall
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 529915327u;
			}
		}
		
		public static LocId BatterIntroStrong_BigHitter
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1398582544u;
			}
		}
		
		public static LocId GenHomeRun_ThisJustIn
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2644330368u;
			}
		}
		
		/// <summary>
		/// AwayTeamHR_Whoops returns 748211948 and ObviousHR_BallHasTravelInsurance returns
		/// 748244983, close values under different prefixes. Compare the full number, not the
		/// leading digits, when searching for a key.
		/// </summary>
		public static LocId AwayTeamHR_Whoops
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 748211948u;
			}
		}
		
		public static LocId GenHomeRun_GoodbyeBaseball
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2521264111u;
			}
		}
		
		/// <summary>
		/// The literal is returned exactly as written, with no lookup or arithmetic. The key a
		/// caller receives is always this number converted to LocId.
		/// </summary>
		public static LocId ObviousHR_BallHasTravelInsurance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 748244983u;
			}
		}
		
		public static LocId FlyFoulHR_LuckyFanSouvenir
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 4097614758u;
			}
		}
		
		/// <summary>
		/// InningStatusPart2HomeWinning_AwayTeamStruggling pairs with
		/// InningStatusPart2AwayWinning_HomeTeamStruggling further down. Neither getter looks at
		/// which team leads; the caller picks the matching property.
		/// </summary>
		public static LocId InningStatusPart2HomeWinning_AwayTeamStruggling
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2338171838u;
			}
		}
		
		public static LocId GenHomeRun_VanillaSliced
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2071645901u;
			}
		}
		
		public static LocId StruckLooking_DidntExpectThat
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3946026480u;
			}
		}
		
		public static LocId TagSafe_CloseButSafe
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3524880289u;
			}
		}
		
		public static LocId ClosePlay_WillThrowBeInTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3411636234u;
			}
		}
		
		public static LocId General_CrowdSilencer
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3324983561u;
			}
		}
		
		/// <summary>
		/// The getter body is a single return with no branches, so it cannot throw and does not
		/// depend on any earlier call.
		/// </summary>
		public static LocId MinorMiss_WayOutside
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1711243082u;
			}
		}
		
		public static LocId General_Shyeah
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3698614225u;
			}
		}
		
		public static LocId GenHomeRun_HolyCheeseBalls
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 484031004u;
			}
		}
		
		public static LocId GenericPitcherIntro_SmellFear
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3279351086u;
			}
		}
		
		public static LocId GenHomeRun_CameConquered
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 601531763u;
			}
		}
		
		public static LocId MissEasy_MissedThatLikeMom
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3821765417u;
			}
		}
		
		public static LocId SwingOutside_Yikes
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1361466862u;
			}
		}
		
		public static LocId PitcherSub_OutWithTheOld
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1913140335u;
			}
		}
		
		public static LocId General_Ridiculous
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2751295933u;
			}
		}
		
		public static LocId InningChange_ChangeEmUp
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2071206246u;
			}
		}
		
		/// <summary>
		/// 2152929335 is just above int.MaxValue. This is a value that would not fit in a signed
		/// 32-bit field, so any code that stores keys must keep them as uint or LocId.
		/// </summary>
		public static LocId GenHomeRun_GGone
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2152929335u;
			}
		}
		
		public static LocId BaseBalls_AyCaramba
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1055948026u;
			}
		}
		
		/// <summary>
		/// CloseTagOut_Out and TagSafe_CloseButSafe describe the two outcomes of a tag. Each has
		/// its own fixed key, and this class does not decide between them.
		/// </summary>
		public static LocId CloseTagOut_Out
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3755032796u;
			}
		}
		
		public static LocId GenHomeRun_Dinger
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1047282362u;
			}
		}
		
		public static LocId FlyFoulHR_HitWellAndDeep
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2142793476u;
			}
		}
		
		public static LocId ObviousHR_KissThatGoodbye
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2861243719u;
			}
		}
		
		public static LocId ThrowsFastball_CheesePlease
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3898791072u;
			}
		}
		
		public static LocId PitcherSub_SentToTheShowers
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3948177713u;
			}
		}
		
		public static LocId GenHomeRun_WayBack
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 571313174u;
			}
		}
		
		/// <summary>
		/// ClosePlay has four members here: CouldGoEitherWay, WillThrowBeInTime, ThisWillBeClose,
		/// GoingToBeClose and HangOnToSocks make five in all. Each returns a different literal.
		/// </summary>
		public static LocId ClosePlay_ThisWillBeClose
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 4061283089u;
			}
		}
		
		public static LocId ThrowsFastball_Cheese
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1602797137u;
			}
		}
		
		public static LocId OverOutfielder_ExtraBases
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3718843314u;
			}
		}
		
		public static LocId GenHomeRun_EqualAndOppositeReaction
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3717057874u;
			}
		}
		
		public static LocId MatchStart_GetItOn
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 390948248u;
			}
		}
		
		/// <summary>
		/// TriplePlayFail_TheyOnlyGetTwo and DoublePlayFail_OnlyGonnaGetOne follow the same Fail
		/// naming. Their keys, 1032391113 and 702917631, have no numeric link to
		/// TriplePlay_AmazingPlay or DoublePlay_NicePlay.
		/// </summary>
		public static LocId TriplePlayFail_TheyOnlyGetTwo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1032391113u;
			}
		}
		
		public static LocId InningStatusPart2AwayWinning_HomeTeamStruggling
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2628156992u;
			}
		}
		
		public static LocId GenHomeRun_Adios
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1353403827u;
			}
		}
		
		public static LocId StrikesSwinging_BataBoomBataBang
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3154967099u;
			}
		}
		
		public static LocId GenHomeRun_SureGlad
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1888768031u;
			}
		}
		
		public static LocId BallCount_CountIs1And2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2238953028u;
			}
		}
		
		public static LocId Bunt_LaysDownBunt
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3902696635u;
			}
		}
		
		public static LocId FailHitsBatter_BatterWillTakeThat
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2261388833u;
			}
		}
		
		/// <summary>
		/// 36286712 is one of the smallest keys here. It still has the u suffix, so it converts
		/// through the same uint path as 4-billion-range keys such as 4131527177.
		/// </summary>
		public static LocId DoublePlay_NicePlay
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 36286712u;
			}
		}
		
		public static LocId HRPt2Success_AndItsOuttaHere
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3283591635u;
			}
		}
		
		public static LocId InningStatusPart1_TopOfFourth
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3298176034u;
			}
		}
		
		public static LocId BallCount_CountIsEven2And2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1234667127u;
			}
		}
		
		public static LocId TriplePlay_AmazingPlay
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1065207799u;
			}
		}
		
		public static LocId FlyFoulHR_GotTheDistance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 4131527177u;
			}
		}
		
		public static LocId GenHomeRun_Haaamered
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 296337639u;
			}
		}
		
		public static LocId SKNoSwing_NotSureWaiting
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2410257394u;
			}
		}
		
		/// <summary>
		/// HitByPitch_BeanBall and HitByPitch_BushLeague share a prefix with different literals.
		/// Renaming a property breaks callers that use the name, but leaves the returned key the
		/// same.
		/// </summary>
		public static LocId HitByPitch_BeanBall
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2166146477u;
			}
		}
		
		public static LocId ResultsCloseGame_VisitingTeamSteals
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2556651864u;
			}
		}
		
		public static LocId MatchStart_LetGameBegin
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1185720198u;
			}
		}
		
		public static LocId StruckLooking_FreezesHim
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1428971092u;
			}
		}
		
		public static LocId GenHomeRun_Gonesky
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 948136582u;
			}
		}
		
		public static LocId ClosePlay_GoingToBeClose
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 345914027u;
			}
		}
		
		public static LocId GenHomeRun_MyGoodness
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1770202850u;
			}
		}
		
		public static LocId GenHomeRun_ThisBombsForYou
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2817619358u;
			}
		}
		
		public static LocId OneRun_ScoreOneWithThatHit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 552280994u;
			}
		}
		
		public static LocId GenHomeRun_GameOverMan
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2673586424u;
			}
		}
		
		public static LocId ObviousHR_SonGun
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3464141331u;
			}
		}
		
		public static LocId ClosePlay_HangOnToSocks
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3065540614u;
			}
		}
		
		public static LocId GenHomeRun_LongBall
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 213719474u;
			}
		}
		
		public static LocId General_BadaBingBadaBang
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 4032690068u;
			}
		}
		
		/// <summary>
		/// ForceFirst, ForceSecond and ForceThird each name a base in the prefix. Their literals,
		/// such as 1133876820 here, do not encode the base.
		/// </summary>
		public static LocId ForceFirst_HesOutAtFirst
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1133876820u;
			}
		}
		
		public static LocId MissEasy_PitcherGetsLucky
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 4172951891u;
			}
		}
		
		public static LocId GenHomeRun_OverAndOutBigDaddy
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1922277883u;
			}
		}
		
		public static LocId StealsABase_TakesTheBase
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 516815127u;
			}
		}
		
		public static LocId HitOffWall_JustMissedHR
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1002228449u;
			}
		}
		
		public static LocId SingleHit_OverratedBarrels
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1943965248u;
			}
		}
		
		/// <summary>
		/// Like TeamIntroPt2_DirtDevils, this names a single venue. Other venues would each need
		/// their own property.
		/// </summary>
		public static LocId StadiumIntro_StormPark
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1967970154u;
			}
		}
		
		public static LocId UnsureHR_CouldBeTrouble
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 641325888u;
			}
		}
		
		public static LocId DoubleHit_PutHimInScoring
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3110024540u;
			}
		}
		
		public static LocId GenHomeRun_Sayonara
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 3665728320u;
			}
		}
		
		/// <summary>
		/// New keys can be added anywhere in the class, because each property stands alone.
		/// Declaration order does not affect any value returned.
		/// </summary>
		public static LocId DoublePlayFail_OnlyGonnaGetOne
		{
			// A property, unlike a const, is not copied into calling code at compile time.
			// Together with NoInlining, every read of this key runs the getter.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// 702917631 is returned unchanged on every call. Editing it changes this key for
				// all callers together, without touching any other property.
				return 702917631u;
			}
		}
	}
}
