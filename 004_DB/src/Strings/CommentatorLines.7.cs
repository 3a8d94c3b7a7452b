/*
 * Exposes a fixed set of identifiers as static, read-only properties of the partial class
 * CommentatorLines, each of type LocId, which comes from the engine namespace imported below. Each
 * value is set during the type's static initialization, and nothing here reads, combines or
 * selects among them. Callers pick a property by name and pass the LocId on. Each getter, and the
 * public parameterless constructor, carries NoInlining, so every read is a real method call into
 * this type rather than a field load folded into the caller. The members share no mutable state
 * and need no particular call order.
 */
namespace Strings
{
    using Ixtarex.Engine;

    public partial class CommentatorLines
    {
        /// <summary>
        /// A static auto-property with only a get accessor has a compiler-generated read-only
        /// backing field, so it can be assigned only from a static field initializer or from the
        /// type's static constructor. After static initialization finishes, no code can change it.
        /// If neither assigns it, every read returns the default value of LocId. The same rule
        /// holds for each property declared below.
        /// </summary>
        public static LocId UnsureHR_PitchersSweatingBullets   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// The MethodImpl attribute sits on the get accessor, so it applies to the
        /// compiler-generated getter method rather than to the property. NoInlining stops the JIT
        /// from inlining that getter, so each read costs a call. Code that reads the same
        /// identifier many times in a tight loop can copy it into a local once.
        /// </summary>
        public static LocId ThrowsFastball_TwoSeamFastball   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// Names follow a prefix, underscore, suffix pattern, and many properties share a prefix.
        /// The prefix is only text in the identifier: nothing in the class gathers siblings into an
        /// array or list. Code that picks among them, for example at random, must name every
        /// candidate itself and must be extended by hand whenever one is added.
        /// </summary>
        public static LocId DivingGroundBall_GreatDefense   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId FoulBall_ThatsFoul   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId ObviousHR_CornDogs   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// Identifiers stand as written, odd spellings included. Renaming one changes the public
        /// surface of the class. Every caller that refers to it by name stops compiling until it is
        /// updated, and assemblies already built against the old name fail with a missing member
        /// error at run time.
        /// </summary>
        public static LocId SK2_SteerikeTwo   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId SwingMiss_Whoops   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId TriplePlayFail_AlmostGotThree   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId CatchFlyStanding_Routine   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// This property and FoulBall_ThatsFoul above are separate members with separate backing
        /// fields. Whether they hold distinct LocId values depends only on how static
        /// initialization assigns them, not on anything in these declarations.
        /// </summary>
        public static LocId FoulBall_ThatsGoinFoul   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId GenHomeRun_FairDinkum   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId GenHomeRun_HitIntoNextWeek   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId GenHomeRun_Huckleberry   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId GenHomeRun_CouldGoAllTheWay   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId General_Crikey   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId HitEasy_ThatsWhatHappens   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// Static properties are reached through the type name, as in
        /// CommentatorLines.MatchTie_DidntThinkThereWereTies. C# rejects access through an instance
        /// reference, so holding a CommentatorLines object gives no other route to any of them.
        /// </summary>
        public static LocId MatchTie_DidntThinkThereWereTies   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId ForceAny_Outtie   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId DivingFlyBall_GetsThereAndMakesCatch   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId General_RopeADope   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId FailHitsBatter_GonnaLeaveAMark   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId StrikesSwinging_HaveASeat   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId HitByPitch_Ouch   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId EasyGroundOut_Routine   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// The digits in this name are not read by any code here. Nothing in these declarations
        /// ties the property to a runtime value, so deciding when it applies is left entirely to
        /// the caller.
        /// </summary>
        public static LocId BallCount_HitterAhead2And1   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId GenHomeRun_ServedAndDelivered   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId ThrowsBreaking_FilthyStuff   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId StrikesCurveball_DeucesWild   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// Type initialization runs once, under the runtime's own lock. Concurrent first reads
        /// therefore all observe the values set by that single run. After it completes, each getter
        /// just returns its stored field.
        /// </summary>
        public static LocId MatchResultsAwayWin_OverAndOut   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId BaseBalls_Babow   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId General_Totally   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId General_MillionDollarsHotdog   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId StrikesSwinging_MsJacksonNasty   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId SKNoSwing_Doh   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId GenHomeRun_WitchIsDead   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId GenHomeRun_BroughtToYouByFedex   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// The TeamIntroPt1_ and TeamIntroPt2_ prefixes both have members with the suffixes
        /// Boulders and Privateers. The class does not enforce that pairing. A caller that uses
        /// part one and then part two has to fetch both by name and keep them in that order itself.
        /// </summary>
        public static LocId TeamIntroPt1_Boulders   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// This property and the ObviousHR_ property further down whose suffix starts the same way
        /// are unrelated members. Editing or removing one leaves the other untouched.
        /// </summary>
        public static LocId GenHomeRun_ElvisHasLeft   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId StadiumIntro_CutThroats   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId StadiumIntro_Storm   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId MatchStart_ReadyToRumble   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId GenHomeRun_GoneWithWind   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId TeamIntroPt1_Privateers   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId StrikesSwinging_JonSnow   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId MatchStart_GetPartyStarted   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId HitOffWall_ThisShouldBeTwo   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId GenHomeRun_FlyMeToMoon   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId GenHomeRun_WillyWonka   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId StadiumIntro_Liberties   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId GenHomeRun_WhoLetTheDogsOut   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// Suffixes are not spelled the same across prefixes: StadiumIntro_Privateer is singular,
        /// while TeamIntroPt1_Privateers and TeamResults_Privateers are plural. All access here is
        /// by compile-time member name, not by string lookup, so there is no shared team key to
        /// build names from.
        /// </summary>
        public static LocId StadiumIntro_Privateer   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId ObviousHR_GetOuttaHere   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId GenHomeRun_KellyClarkson   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId ObviousHR_BolognaHasAFirstName   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId GenHomeRun_DontCallMeShirley   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// Some prefixes, such as this one, have a single member, while GenHomeRun_ has dozens.
        /// Nothing enforces a minimum or maximum number of members per prefix.
        /// </summary>
        public static LocId AwayTeamGS_QuadrupleDoh   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId MatchStart_HereWeGo   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId ObviousHR_ElvisHasLeftTheBuilding   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId MatchStart_PlaySomeHardball   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId GenHomeRun_HeresLookingAtYou   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId AwayTeamHR_Doh   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId WeakHit_HitsWithPurse   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId TeamResults_Privateers   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId ObviousHR_HolyTwistedSister   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// MatchStart_PlayBall1 is declared before PlayBall2 and PlayBall0. Declaration order has
        /// no effect on access by name. Reflection APIs do not promise to return properties in
        /// declaration order, so code that enumerates them must not rely on this sequence.
        /// </summary>
        public static LocId MatchStart_PlayBall1   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId GenHomeRun_JumpinJackFlash   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId MatchStart_MainEvent   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId SwingMiss_Doh   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId GenHomeRun_GoodNightIrene   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId ForceFirst_GetsHimAtFirst   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// UmpVoice_PlayBall has a sibling ending in 3 but none ending in 1 or 2 under this prefix.
        /// The trailing digit is part of the name, not an index, so it cannot be used to compute,
        /// or loop over, these members.
        /// </summary>
        public static LocId UmpVoice_PlayBall   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId GenHomeRun_HatsForBats   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId GenHomeRun_HastaLaVista   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId ObviousHR_BallWasHammered   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId General_WhamBamThankYouMaam   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId ObviousHR_KablamSlam   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId ThrowsBreaking_Curveball   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId StadiumIntro_Riptide   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId ThrowsBreaking_ChangeUp   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId GenHomeRun_WakeMeUp   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId ObviousHR_HolyPopTarts   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId General_HowdyDoody   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId GenHomeRun_MaryPoppins   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId General_ClickClickBoom   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId GenHomeRun_LiveLongAndProsper   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId MatchStart_ReadyToPlayBall   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId MatchStart_PlayBall2   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId BasketCatch_NiceCatchDontDoAgain   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId UmpVoice_PlayBall3   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId StadiumIntro_Revos   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId StadiumIntro_Wolves   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId SingleLineDrive_HardBallToHit   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId MatchStart_PlayBall0   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// Members from different prefixes are interleaved rather than grouped. Finding every
        /// member of one prefix means searching for the prefix text. Reordering these lines is
        /// harmless because nothing depends on their position.
        /// </summary>
        public static LocId OverOutfielder_AteTheirWheaties   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId ObviousHR_MonsterMadness   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId GenHomeRun_MotherOfDragons   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId ObviousHR_Shuzbutt   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId StadiumIntro_Geckos   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId ThrowsBreaking_Slider   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId MatchStart_StartEngines   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId GenHomeRun_HolyMexican   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId General_Kabam   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId TeamIntroPt2_Boulders   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId TeamIntroPt2_Privateers   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId HitEasy_HowdyDoody   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId GenHomeRun_GoodMorningVietnam   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId StadiumIntro_Boulder   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId GenHomeRun_Thunderstruck   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public static LocId SwingOutside_Doh   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// A property added to this list follows the same form: public static, type LocId,
        /// get-only, with a NoInlining getter. It must also be assigned during static
        /// initialization. An unassigned one still compiles and yields the default LocId with no
        /// error.
        /// </summary>
        public static LocId StadiumIntro_DirtDevils   { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// The public parameterless instance constructor has an empty body and is also marked
        /// NoInlining, so constructing an instance runs no code of its own. Every member above is
        /// static, so an instance carries none of these values, and creating one is never needed to
        /// read them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CommentatorLines()
        {
        }
    }
}
