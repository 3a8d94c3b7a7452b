/*
 * Exposes a fixed set of LocId values as static, get-only properties of Goals, so other code reads
 * them as Goals.Name without creating an instance. The members do not read or call one another,
 * share no mutable state and need no call order: each getter returns only its own backing value.
 * None can be reassigned from outside the class, because no property has a setter. Every getter,
 * and the constructor, is marked NoInlining, so the JIT keeps each read as a real method call
 * instead of placing the value directly in the caller.
 */
using Ixtarex;
using Ixtarex.Engine;

namespace Strings
{
    /// <summary>
    /// Goals is an ordinary class, not a static one, so it can be instantiated and derived from.
    /// All of its data is static, though, so an instance or a subclass gains no per-object state
    /// from it. The class is not partial, so the members shown here are all it has.
    /// </summary>
    public class Goals
    {
      /// <summary>
      /// Get-only auto-properties like this one can be given a value only by an initializer or by a
      /// constructor of this class. Static ones need a static constructor, so ordinary code
      /// elsewhere cannot overwrite them. HitWallinHRD and HitWallInHRD further down differ only in
      /// the case of one letter. C# is case-sensitive, so they are two separate members with
      /// separate backing values, and a caller gets whichever spelling it writes.
      /// </summary>
      public static LocId HitWallinHRD { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      /// <summary>
      /// WeeklyGoalsPool, DailyGoalsPool, MonthlyGoalsPool and DailyLoginPool are four independent
      /// ids. Nothing in this class links a pool id to the goal ids listed alongside it, so any
      /// grouping has to be done by the code that reads them.
      /// </summary>
      public static LocId WeeklyGoalsPool { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId MatchWonCareer { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      /// <summary>
      /// Strikeouts and Strikes are distinct members with similar names. Check which one a caller
      /// needs before replacing a reference, because both compile and nothing here maps one onto
      /// the other.
      /// </summary>
      public static LocId Strikeouts { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      /// <summary>
      /// EndsIn, Days, Hours, Minutes and LessThan1Minute are separate ids. This class holds no
      /// logic that chooses a unit for a remaining time, so whatever builds a countdown label must
      /// make that choice and combine the ids itself.
      /// </summary>
      public static LocId EndsIn { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId Days { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      /// <summary>
      /// RunScored, HomeRuns, StealBases and SweetSpot are plain static getters like the rest.
      /// Reading one has no side effect, and the order in which they are read does not matter.
      /// </summary>
      public static LocId RunScored { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId DailyGoalsPool { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      /// <summary>
      /// ButtonDone and ButtonClaim sit apart from Claimed, ReceivedLabel and LabelRECEIVED. The
      /// two button ids and the three status ids are five unrelated members, so each call site
      /// picks one by name.
      /// </summary>
      public static LocId ButtonDone { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId EarnGoalPoints { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId LoginRewards { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      /// <summary>
      /// LessThan1Minute is a single fixed id with no numeric parameter. Whatever threshold decides
      /// when it is shown instead of Minutes lives outside this class.
      /// </summary>
      public static LocId LessThan1Minute { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      /// <summary>
      /// MonthlyGoalsNewSetupRewardMessage is read like every other member here. Its longer name
      /// changes nothing about how it is stored or fetched.
      /// </summary>
      public static LocId MonthlyGoalsNewSetupRewardMessage { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      /// <summary>
      /// UpdateNeededLabel has no link to any version check in this class. It only supplies an id,
      /// and whatever decides that an update is needed does so elsewhere.
      /// </summary>
      public static LocId UpdateNeededLabel { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      /// <summary>
      /// WinXOnlineMatchesInARow and WonXOnlineMatchesInARow, declared further down, differ in one
      /// word. They are two separate properties, so a caller gets a different id depending on which
      /// one it names.
      /// </summary>
      public static LocId WinXOnlineMatchesInARow { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      /// <summary>
      /// BallisticBashScore stands apart from the two play-count ids PlayBallisticBashXtimes and
      /// PlayBallisticbashXtimes. Those two differ only in the case of one letter and are likewise
      /// separate members.
      /// </summary>
      public static LocId BallisticBashScore { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      /// <summary>
      /// GamesPlayed and Left are short, general names, but they are still members of Goals.
      /// Outside this class they must be written as Goals.GamesPlayed and Goals.Left, which avoids
      /// clashes with members of the same name on other types.
      /// </summary>
      public static LocId GamesPlayed { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId Left { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      /// <summary>
      /// GoalsTitle is a static member of Goals, so it is read from the type name and never through
      /// an instance created with new Goals().
      /// </summary>
      public static LocId GoalsTitle { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      /// <summary>
      /// GrandSlam and Grandslam, declared lower in the class, differ only in the case of one
      /// letter. Because C# compares names case-sensitively, both exist side by side, and renaming
      /// either one breaks only the callers that use that exact spelling.
      /// </summary>
      public static LocId GrandSlam { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId Strikes { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      /// <summary>
      /// PlayArcadeXtimes, PlayBallisticBashXtimes and PlayCareerXtimes follow the same pattern.
      /// Each is its own property with its own backing value, and no member here takes a count
      /// argument.
      /// </summary>
      public static LocId PlayArcadeXtimes { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId Hours { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId PlayBallisticBashXtimes { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      /// <summary>
      /// ReceivedLabel and LabelRECEIVED are two independent members, not aliases. Changing the
      /// value or use of one leaves the other untouched.
      /// </summary>
      public static LocId ReceivedLabel { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId SweetSpot { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      /// <summary>
      /// BallDistance, like every property here, is only read. Because its getter cannot be
      /// inlined, a loop that reads it many times makes a call on every pass; reading it once into
      /// a local avoids the repeated calls.
      /// </summary>
      public static LocId BallDistance { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId ButtonClaim { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      /// <summary>
      /// HitTargetInHRD, StreakInHRD and the two HitWall spellings share a suffix, but the class
      /// does not group them. Each getter stands alone.
      /// </summary>
      public static LocId HitTargetInHRD { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId LabelRECEIVED { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId DailyLoginPool { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      /// <summary>
      /// MatchWonOnline and MatchWonCareer are separate ids, so code that handles both kinds of
      /// match result must refer to each by its own name.
      /// </summary>
      public static LocId MatchWonOnline { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId HomeRuns { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId Claimed { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId PlayCareerXtimes { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId MonthlyGoalsPool { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId Minutes { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      /// <summary>
      /// DayX is a single id and takes no day number. Whatever fills in the day lives outside this
      /// class.
      /// </summary>
      public static LocId DayX { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId StreakInHRD { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId StealBases { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      /// <summary>
      /// The AthleteName members run from AthleteName01 to AthleteName100 but are declared in no
      /// numeric order. A suffix of 01 to 99 is always two digits, so day or slot 7 maps to
      /// AthleteName07, not AthleteName7. The last one, AthleteName100, has three digits, so a name
      /// built from a number must pad to two digits and leave 100 as it is.
      /// </summary>
      public static LocId AthleteName83 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName02 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      /// <summary>
      /// Grandslam is the lower-case-s counterpart of GrandSlam above. Each is its own member, so a
      /// caller must use the exact spelling it means.
      /// </summary>
      public static LocId Grandslam { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName95 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName56 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName46 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName86 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName53 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName54 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName91 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName71 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName50 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName98 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName31 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName37 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName99 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName06 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName84 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName45 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName07 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName51 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName81 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName57 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName03 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName60 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName01 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName13 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName35 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName20 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName44 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      /// <summary>
      /// WonXOnlineMatchesInARow sits between numbered athlete ids, but its place in the file has
      /// no effect: C# members are reached by name, not by where they are declared.
      /// </summary>
      public static LocId WonXOnlineMatchesInARow { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName21 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName76 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName69 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName30 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName17 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName27 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName92 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName19 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName93 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName65 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName62 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName43 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName14 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName41 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName79 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName74 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName16 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName77 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName18 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName42 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName28 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName89 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName63 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName88 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName70 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName59 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName82 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName22 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName25 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName55 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      /// <summary>
      /// AthleteName100 is the only numbered member with a three-digit suffix. Code that orders
      /// these names as strings would put it between AthleteName10 and AthleteName11, not after
      /// AthleteName99.
      /// </summary>
      public static LocId AthleteName100 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName68 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName09 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName10 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName05 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName80 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName64 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName33 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName47 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName90 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName26 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName08 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName32 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName29 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName12 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName04 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName96 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName87 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName72 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName11 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      /// <summary>
      /// TestTitle is declared among the numbered athlete ids but is not part of that sequence. It
      /// is an ordinary static LocId getter like the rest.
      /// </summary>
      public static LocId TestTitle { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName75 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName34 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName78 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName85 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      /// <summary>
      /// PlayBallisticbashXtimes, with a lower-case b, is separate from PlayBallisticBashXtimes
      /// declared earlier. The two hold independent values, and switching a caller from one to the
      /// other changes which id it receives.
      /// </summary>
      public static LocId PlayBallisticbashXtimes { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName58 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName97 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName24 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      /// <summary>
      /// HitWallInHRD, with an upper-case I, is the counterpart of HitWallinHRD at the top of the
      /// class. Both exist as separate members, so a search for one spelling will not find uses of
      /// the other.
      /// </summary>
      public static LocId HitWallInHRD { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName67 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName61 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName40 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName23 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName52 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName36 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName15 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName94 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName49 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName39 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName48 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName66 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName38 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
      public static LocId AthleteName73 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

      /// <summary>
      /// The public constructor takes no arguments and sets nothing, since Goals has no instance
      /// fields. NoInlining keeps even this empty call from being inlined into code that writes new
      /// Goals().
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Goals() { }
    }
}
