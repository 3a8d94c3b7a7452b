/*
 * Declares one class, NewUnsaved, with 120 public static read-only properties of type LocId that
 * other code reaches by name. One hundred of them follow the AthleteName pattern, numbered 01
 * through 100, and the other 20 carry stat or task names. Each is a get-only auto-property with no
 * initializer, and the class has no static constructor, so nothing can assign them and every
 * getter returns the default LocId value. No property reads another, so they can be accessed in
 * any order without setup.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Engine;

namespace Strings
{
    /// <summary>
    /// Holds only static properties plus an empty constructor, so the properties are reached
    /// through the type name, as in NewUnsaved.HomeRuns, without creating an instance. The class is
    /// neither static nor sealed, so it can still be instantiated or derived from, but an instance
    /// adds no per-object state.
    /// </summary>
    public class NewUnsaved
    {
        /// <summary>
        /// Declaration order is not numeric: AthleteName89 comes first and AthleteName01 sits near
        /// the middle. Reordering these declarations does not change what any reference resolves
        /// to, and listing the properties through reflection does not guarantee that declaration
        /// order is kept.
        /// </summary>
        public static LocId AthleteName89
        {
            // NoInlining stops the JIT from folding this accessor into its caller, so each read is
            // a real method call and appears as its own frame in stack traces and profiles. The
            // same holds for every getter in the class, and removing the attribute would not
            // change any returned value.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// MatchWonCareer and MatchWonOnline, declared further down, are separate properties.
        /// Because all of them return the same default value, they can only be told apart by the
        /// name used at the call site, not by the value each returns.
        /// </summary>
        public static LocId MatchWonCareer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName83
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Single-digit athlete numbers are zero-padded, as with 01 through 09. A name built from
        /// an integer needs two-digit formatting to match: 2 formatted with "D2" gives "02", which
        /// matches AthleteName02, while 2.ToString() gives "2", which matches no property.
        /// </summary>
        public static LocId AthleteName02
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName63
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName88
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Strikeouts and Strikes, declared further down, are independent properties with no shared
        /// backing value.
        /// </summary>
        public static LocId Strikeouts
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Spelled with a lowercase s. C# identifiers are case-sensitive, so a reference written as
        /// GrandSlam would not compile against this property.
        /// </summary>
        public static LocId Grandslam
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName70
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName59
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName95
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName56
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName82
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Singular RunScored, unlike plural names such as HomeRuns and StealBases. References must
        /// use this exact form.
        /// </summary>
        public static LocId RunScored
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName22
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId EarnGoalPoints
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName25
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName46
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName86
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Uses a capital B in Bash, while PlayBallisticbashXtimes further down uses a lowercase b.
        /// Since identifiers are case-sensitive, each reference has to match the casing of the
        /// property it means.
        /// </summary>
        public static LocId BallisticBashScore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName55
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName53
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName54
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// The only athlete number with three digits, which breaks the two-digit padding used by
        /// the others. AthleteName10 is a prefix of AthleteName100, so an ordinal text sort gives
        /// AthleteName10, then AthleteName100, then AthleteName11, putting this property eleventh
        /// in the list rather than last.
        /// </summary>
        public static LocId AthleteName100
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName91
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName68
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName71
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName09
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId Strikes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// PlayArcadeXtimes is one of three names ending in Xtimes, along with PlayCareerXtimes and
        /// PlayBallisticbashXtimes further down. Each still returns only a LocId, so none of them
        /// holds a count.
        /// </summary>
        public static LocId PlayArcadeXtimes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName50
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName98
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName31
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName37
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName99
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName06
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName84
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName10
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName45
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName05
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName80
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName64
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName07
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName33
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName51
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName47
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName81
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName57
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName90
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName03
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// MatchWonOnline and WonXOnlineMatchesInARow, declared further down, are distinct
        /// properties, and neither is derived from the other.
        /// </summary>
        public static LocId MatchWonOnline
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName26
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName60
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName08
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName32
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName13
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName01
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId PlayCareerXtimes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName29
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// StreakInHRD is one of three names ending in InHRD, along with HitWallInHRD and
        /// HitTargetInHRD further down. The suffix is upper case in all three, and each has its own
        /// backing value.
        /// </summary>
        public static LocId StreakInHRD
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName35
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName12
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId StealBases
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName20
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName04
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName96
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// The X is part of the identifier, as it is in the Xtimes names, and no number is stored
        /// with the property.
        /// </summary>
        public static LocId WonXOnlineMatchesInARow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName44
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName87
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName73
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName72
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName11
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName75
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName34
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName21
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Like every other property here, GamesPlayed is a LocId rather than a numeric stat, so it
        /// stores no tally of its own.
        /// </summary>
        public static LocId GamesPlayed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName76
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName69
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName30
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName17
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName78
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName27
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName85
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId PlayBallisticbashXtimes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName58
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName92
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName97
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName19
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName24
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId HitWallInHRD
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId SweetSpot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName93
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName67
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName40
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// BallDistance has type LocId, not a numeric type, so it carries no distance value itself.
        /// </summary>
        public static LocId BallDistance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName65
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId HitTargetInHRD
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName23
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName62
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName43
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName14
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName52
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName36
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName15
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName41
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName79
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId HomeRuns
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName94
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName74
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName49
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName16
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName39
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName77
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName18
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName48
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName42
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName28
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName66
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static LocId AthleteName38
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// AthleteName61 is the last property declared but not the highest number in the series,
        /// which is AthleteName100. The final declaration therefore says nothing about how long the
        /// series is.
        /// </summary>
        public static LocId AthleteName61
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// The body is empty and, like the getters, is kept out of inlining. Constructing an
        /// instance runs no code and gives no extra way to reach the static properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NewUnsaved()
        {
        }
    }
}
