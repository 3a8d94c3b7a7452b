/*
 * Maps league names, each in a long and a Short form, to fixed localization ids. Every static
 * getter builds a new LocId from its own integer constant, so callers name a string by property
 * instead of by number, and nothing is cached or shared between reads. Because the getters are
 * static, reading one never runs the constructor. The constructor runs only when a
 * LocalizationType instance of this class is created, and it hands the base a new Strings.Game,
 * typeof(LeagueNames), two numeric constants and the name "LeagueNames". The ids are not in
 * declaration order and interleave with those in Tutorial, so the number paired with each name is
 * what has to stay intact.
 */
namespace Strings
{
    using global::System;
    using Ixtarex.Engine;
    
    
    /// <summary>
    /// Each of the 29 getters returns a different value between 0x29006c9 and 0x290070f, and a long
    /// name never shares an id with its Short form: ProLeague is 0x29006e0 while ProLeagueShort is
    /// 0x2900700.
    /// </summary>
    public class LeagueNames : LocalizationType
    {
        
        /// <summary>
        /// A new Strings.Game is created for the first array on every construction, and the Type
        /// array holds only this class's own type. The value 0x2f90222 is the same one passed by
        /// the Tutorial and UserProfile constructors, while 583 and the name are specific to this
        /// class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LeagueNames() : 
                base(new LocalizationType[] {
                            new Strings.Game()}, new Type[] {
                            typeof(Strings.LeagueNames)}, 583, 0x2f90222, "LeagueNames")
        {
        }
        
        /// <summary>
        /// RidingPine1 holds the lowest value in the class, 0x29006c9, and RidingPine1Short follows
        /// at 0x29006ca; together with the Platinum pair it is one of only two long/short pairs
        /// that sit side by side.
        /// </summary>
        public static LocId RidingPine1
        {
            // NoInlining keeps the JIT from folding this getter into its callers, so every read is
            // a real call that constructs its LocId at that moment.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006c9);
            }
        }
        
        public static LocId RidingPine1Short
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006ca);
            }
        }
        
        /// <summary>
        /// Farm1Short at 0x29006cb is lower than Farm1 at 0x29006ce, so a Short entry is not always
        /// the higher id of its pair.
        /// </summary>
        public static LocId Farm1Short
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006cb);
            }
        }
        
        /// <summary>
        /// SilverLeagueShort is 0x29006cc while SilverLeague is 0x29006e2, 22 apart, with other
        /// league ids between them.
        /// </summary>
        public static LocId SilverLeagueShort
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006cc);
            }
        }
        
        public static LocId Farm1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006ce);
            }
        }
        
        public static LocId SemiProLeagueShort
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006d0);
            }
        }
        
        public static LocId RidingPine2Short
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006d5);
            }
        }
        
        /// <summary>
        /// The digit in a name says nothing about id order: Minors1 is 0x29006d6 and Minors1Short
        /// is 0x2900702, yet Minors2Short is 0x29006df, lower than Minors1Short.
        /// </summary>
        public static LocId Minors1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006d6);
            }
        }
        
        /// <summary>
        /// Franchised has no league word in its name but follows the same long/Short pattern, with
        /// FranchisedShort at 0x290070d.
        /// </summary>
        public static LocId Franchised
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006d9);
            }
        }
        
        public static LocId Minors2Short
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006df);
            }
        }
        
        public static LocId ProLeague
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006e0);
            }
        }
        
        public static LocId BronzeLeagueShort
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006e1);
            }
        }
        
        public static LocId SilverLeague
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006e2);
            }
        }
        
        /// <summary>
        /// GoldLeague at 0x29006e8 sits one above Tutorial.ReplayTutorial at 0x29006e7, so a gap
        /// that looks free in this class may already be in use in Tutorial.
        /// </summary>
        public static LocId GoldLeague
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006e8);
            }
        }
        
        public static LocId Superstar2Short
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006ea);
            }
        }
        
        public static LocId SemiProLeague
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006ed);
            }
        }
        
        public static LocId ProLeagueShort
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2900700);
            }
        }
        
        public static LocId Superstar1Short
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2900701);
            }
        }
        
        public static LocId Minors1Short
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2900702);
            }
        }
        
        public static LocId Farm2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2900703);
            }
        }
        
        /// <summary>
        /// PlatinumLeague at 0x2900704 and PlatinumLeagueShort at 0x2900705 form the second
        /// adjacent long/short pair.
        /// </summary>
        public static LocId PlatinumLeague
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2900704);
            }
        }
        
        public static LocId PlatinumLeagueShort
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2900705);
            }
        }
        
        public static LocId BronzeLeague
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2900706);
            }
        }
        
        public static LocId GoldLeagueShort
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2900708);
            }
        }
        
        /// <summary>
        /// Minors2 at 0x2900709 is 42 above Minors2Short at 0x29006df.
        /// </summary>
        public static LocId Minors2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2900709);
            }
        }
        
        public static LocId Farm2Short
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x290070b);
            }
        }
        
        public static LocId FranchisedShort
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x290070d);
            }
        }
        
        /// <summary>
        /// Superstar2 at 0x290070e is 36 above Superstar2Short at 0x29006ea.
        /// </summary>
        public static LocId Superstar2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x290070e);
            }
        }
        
        /// <summary>
        /// RidingPine2 holds the highest value in the class, 0x290070f, while RidingPine2Short is
        /// 0x29006d5, so this pair spans 58.
        /// </summary>
        public static LocId RidingPine2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x290070f);
            }
        }
    }
}
