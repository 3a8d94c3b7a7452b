/*
 * Maps the profile and statistics labels to fixed localization ids through static getters. Each
 * getter builds a new LocId from one integer constant, with no stored state and no dependence on
 * an instance. The constructor passes the base a new Strings.Game, typeof(UserProfile), 265,
 * 0x2f90222 and the name "UserProfile", and runs only when an instance is created, never when a
 * getter is read. All values lie between 0x29000d8 and 0x2900100 and rise in declaration order,
 * below any id used by LeagueNames or Tutorial.
 */
namespace Strings
{
    using global::System;
    using Ixtarex.Engine;
    
    
    /// <summary>
    /// Each of the 19 getters holds a different value. A getter added at the end keeps the
    /// ascending order only if its constant is above 0x2900100.
    /// </summary>
    public class UserProfile : LocalizationType
    {
        
        /// <summary>
        /// Besides its own type and name, only the third argument, 265, differs from the Tutorial
        /// and LeagueNames constructors. A Strings.Game is created on every call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UserProfile() : 
                base(new LocalizationType[] {
                            new Strings.Game()}, new Type[] {
                            typeof(Strings.UserProfile)}, 265, 0x2f90222, "UserProfile")
        {
        }
        
        /// <summary>
        /// UserProfileTitle has the lowest id in the class, 0x29000d8. Values then step up
        /// irregularly, by 3, 2, 1, 1 and 5 over the next five getters, ending at 0x29000e4.
        /// </summary>
        public static LocId UserProfileTitle
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29000d8);
            }
        }
        
        /// <summary>
        /// The percentage entries are spread out: PerfectPercentage 0x29000db,
        /// WinPercentageNotCalculated 0x29000e9, WinPercentage 0x29000ec, PercentageFormat
        /// 0x29000f0 and ZeroPercentage 0x2900100, the highest value here.
        /// </summary>
        public static LocId UserProfilePerfectPercentage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29000db);
            }
        }
        
        public static LocId UserProfileHomeRuns
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29000dd);
            }
        }
        
        public static LocId UserProfileRank
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29000de);
            }
        }
        
        /// <summary>
        /// UserProfileWins at 0x29000df and UserProfileLosses at 0x29000f3 are 20 apart, with most
        /// of the other statistics between them.
        /// </summary>
        public static LocId UserProfileWins
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29000df);
            }
        }
        
        /// <summary>
        /// GameCenterUnsignedinName, StatisticsTitle, CurrentLevel and AchievementsButton drop the
        /// UserProfile prefix. Their ids 0x29000e4, 0x29000ee, 0x29000f2 and 0x29000f8 still sit in
        /// the same ascending run as the rest.
        /// </summary>
        public static LocId GameCenterUnsignedinName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29000e4);
            }
        }
        
        public static LocId UserProfileWinPercentageNotCalculated
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29000e9);
            }
        }
        
        public static LocId UserProfileStolenBases
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29000eb);
            }
        }
        
        public static LocId UserProfileWinPercentage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29000ec);
            }
        }
        
        public static LocId StatisticsTitle
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29000ee);
            }
        }
        
        public static LocId UserProfileStrikeouts
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29000ef);
            }
        }
        
        public static LocId UserProfilePercentageFormat
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29000f0);
            }
        }
        
        public static LocId UserProfileRunsScored
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29000f1);
            }
        }
        
        public static LocId CurrentLevel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29000f2);
            }
        }
        
        public static LocId UserProfileLosses
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29000f3);
            }
        }
        
        public static LocId AchievementsButton
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29000f8);
            }
        }
        
        public static LocId UserProfileTeam
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29000fa);
            }
        }
        
        /// <summary>
        /// 0x29000fd is the second-highest value in the class, three below
        /// UserProfileZeroPercentage.
        /// </summary>
        public static LocId UserProfileBattersHit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29000fd);
            }
        }
        
        public static LocId UserProfileZeroPercentage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2900100);
            }
        }
    }
}
