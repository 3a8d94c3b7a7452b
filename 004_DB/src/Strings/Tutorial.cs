/*
 * Names tutorial, hint, help and splash texts through static LocId getters. Each getter returns a
 * new LocId built from one fixed integer constant, with no field or cached value behind it.
 * Because the getters are static they work without an instance. The constructor passes the base a
 * new Strings.Game, typeof(Tutorial), 4156, 0x2f90222 and "Tutorial", and runs only when an
 * instance is made. The ids fall into several separate numeric runs, and neither declaration
 * position nor the number at the end of a name predicts a value, so each name-to-value pairing
 * must be read on its own.
 */
namespace Strings
{
    using global::System;
    using Ixtarex.Engine;
    
    
    public partial class Tutorial : LocalizationType
    {
        
        /// <summary>
        /// Built the same way as the LeagueNames and UserProfile constructors, with a fresh
        /// Strings.Game in the first array on every call. Apart from its own type and name, only
        /// the third argument differs: 4156 here, against 583 and 265 in those constructors.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Tutorial() : 
                base(new LocalizationType[] {
                            new Strings.Game()}, new Type[] {
                            typeof(Strings.Tutorial)}, 4156, 0x2f90222, "Tutorial")
        {
        }
        
        /// <summary>
        /// The BuntStealTip series spans four runs: Tip1 is 0x29002b7, Tip2 0x2b86197, Tip3
        /// 0x294078a and Tip4 0x293007b, so Tip3 has a higher id than Tip4 and none of the four are
        /// neighbours. Tip1's 0x29002b7 is also the lowest value in the class.
        /// </summary>
        public static LocId BuntStealTip1
        {
            // No static field backs this getter or any other in the class, so two reads construct
            // two LocId values from the same constant.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29002b7);
            }
        }
        
        /// <summary>
        /// The PitchSpeed ranges do not map to their ids in speed order: 60to80 is 0x29002fb but
        /// 55to75 is 0x29003b1, and 70to90 at 0x29002c4 is the lowest of the six, while 60to85 at
        /// 0x2900511 is the highest.
        /// </summary>
        public static LocId PitchSpeed70to90mph
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29002c4);
            }
        }
        
        public static LocId DefenseControlsHelp1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29002ea);
            }
        }
        
        /// <summary>
        /// The three league-specific promotion titles, Pro, Super and Big, are 0x29002ed, 0x2900388
        /// and 0x29003a6, far from the generic PromotionSplashTitle at 0x2a30515.
        /// </summary>
        public static LocId PromotionSplashProLeagueTitle
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29002ed);
            }
        }
        
        /// <summary>
        /// CompletionSplashSubtitle1 is 0x29002f2 and Subtitle2 is 0x29003a9. Of the Body pair,
        /// Body1 is 0x29003c2 and Body2 lands in a different run at 0x293007c.
        /// </summary>
        public static LocId CompletionSplashSubtitle1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29002f2);
            }
        }
        
        public static LocId PitchSpeed60to80mph
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29002fb);
            }
        }
        
        /// <summary>
        /// Fastballs 0x2900311, Offspeeds 0x29003ac, OffspeedBreakingBalls 0x29006f9 and
        /// MixUpPitches 0x290051c share no block, so none of these ids can be derived from another.
        /// </summary>
        public static LocId Fastballs
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2900311);
            }
        }
        
        public static LocId PromotionSplashSuperLeagueTitle
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2900388);
            }
        }
        
        /// <summary>
        /// The Hint getters are spread across runs: HintSwingBat 0x2900390, HintStartPitch
        /// 0x29003ad, HintChangePitchLocation 0x2900440, HintSubPitcher 0x29006ee,
        /// HintRepositionBatter 0x29006f1, HintBatStrikezone 0x293007e and HintChangePitchType
        /// 0x290340e.
        /// </summary>
        public static LocId HintSwingBat
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2900390);
            }
        }
        
        /// <summary>
        /// Poor 0x290039b, Perfect 0x29003aa, BetterTiming 0x290041d and Good 0x29006fd are
        /// scattered, so their ids carry no ranking.
        /// </summary>
        public static LocId Poor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x290039b);
            }
        }
        
        public static LocId TimeYourSwings
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29003a1);
            }
        }
        
        public static LocId PromotionSplashBigLeagueTitle
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29003a6);
            }
        }
        
        public static LocId CompletionSplashSubtitle2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29003a9);
            }
        }
        
        /// <summary>
        /// The CareerCompleteSplash body and subtitle entries form one consecutive block: Body1
        /// 0x2b9f632, SubTitle1 0x2b9f633, Body2 0x2b9f634 and SubTitle2 0x2b9f635.
        /// CareerCompleteSplashTitle sits far away at 0x29006ff.
        /// </summary>
        public static LocId CareerCompleteSplashBody1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2b9f632);
            }
        }
        
        public static LocId Perfect
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29003aa);
            }
        }
        
        public static LocId Offspeeds
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29003ac);
            }
        }
        
        public static LocId HintStartPitch
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29003ad);
            }
        }
        
        public static LocId PitchSpeed55to75mph
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29003b1);
            }
        }
        
        /// <summary>
        /// PromotionSplashTitle and Body1 to Body4 are consecutive, running 0x2a30515 to 0x2a30519.
        /// Body5, Body6 and Body7 use 0x29006ec, 0x29006d8 and 0x29006fe, so Body6 is lower than
        /// Body5.
        /// </summary>
        public static LocId PromotionSplashBody2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2a30517);
            }
        }
        
        /// <summary>
        /// The order-screen entries share one run: BattingOrderHelp1 0x2e8192b,
        /// SetPitchingOrderTip2 0x2e8192c, SetPitchingOrderTip 0x2e8192d and PitchingOrdeHelp1
        /// 0x2e8192e. Tip2 therefore comes before the unnumbered Tip.
        /// </summary>
        public static LocId SetPitchingOrderTip2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2e8192c);
            }
        }
        
        public static LocId CareerCompleteSplashSubTitle1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2b9f633);
            }
        }
        
        public static LocId CompletionSplashBody1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29003c2);
            }
        }
        
        /// <summary>
        /// CareerHomeHelp1 to 6 are 0x290041c, 0x29006f7, 0x29003c4, 0x29003c3, 0x29003c5 and
        /// 0x29005ae. Help4 sits one below Help3 and Help5 one above it, while Help1 and Help2 are
        /// far off.
        /// </summary>
        public static LocId CareerHomeHelp3
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29003c4);
            }
        }
        
        public static LocId CareerHomeHelp5
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29003c5);
            }
        }
        
        /// <summary>
        /// TrainingHelp1, 2 and 3 are 0x290044a, 0x29003c6 and 0x2900419, so Help2 has the lowest
        /// id of the three.
        /// </summary>
        public static LocId TrainingHelp2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29003c6);
            }
        }
        
        /// <summary>
        /// OffenseControls1, 2 and 3 at 0x29003c7, 0x29004ef and 0x29006f3 are one of the few
        /// numbered series here whose ids rise with the suffix. OffenseControlsHelp1 is separate,
        /// at 0x2900427.
        /// </summary>
        public static LocId OffenseControls1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29003c7);
            }
        }
        
        public static LocId ThrowPitch
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29003cf);
            }
        }
        
        public static LocId PromotionSplashBody1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2a30516);
            }
        }
        
        public static LocId BuntStealTip2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2b86197);
            }
        }
        
        public static LocId PitchingOrdeHelp1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2e8192e);
            }
        }
        
        /// <summary>
        /// HintChangePitchType 0x290340e and ButtonPrevious 0x290340f are adjacent and form a run
        /// of their own, above the 0x29002b7 to 0x29007dd span that most getters here use.
        /// </summary>
        public static LocId HintChangePitchType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x290340e);
            }
        }
        
        public static LocId ButtonPrevious
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x290340f);
            }
        }
        
        public static LocId CareerCompleteSplashBody2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2b9f634);
            }
        }
        
        public static LocId PromotionSplashBody3
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2a30518);
            }
        }
        
        public static LocId TrainingHelp3
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2900419);
            }
        }
        
        /// <summary>
        /// CareerIntoSplashBody2 at 0x2b86199 sits two above BuntStealTip2, while Body1 is
        /// 0x2a30580. The subtitles 1 and 2 are 0x29006f6 and 0x29006e3, and the title is
        /// 0x290044d.
        /// </summary>
        public static LocId CareerIntoSplashBody2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2b86199);
            }
        }
        
        public static LocId CareerHomeHelp1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x290041c);
            }
        }
        
        public static LocId BetterTiming
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x290041d);
            }
        }
        
        public static LocId OffenseControlsHelp1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2900427);
            }
        }
        
        public static LocId PitchSpeed75to95mph
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2900429);
            }
        }
        
        public static LocId HintChangePitchLocation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2900440);
            }
        }
        
        public static LocId PromotionSplashBody4
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2a30519);
            }
        }
        
        public static LocId HelpBall
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2900448);
            }
        }
        
        public static LocId TrainingHelp1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x290044a);
            }
        }
        
        public static LocId PitchSpeed75to100mph
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x290044b);
            }
        }
        
        public static LocId CareerIntoSplashTitle
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x290044d);
            }
        }
        
        /// <summary>
        /// Each _lower entry is a separate constant, not derived from its base name:
        /// DefenceStrategyHelp1_lower is 0x29004d1 against 0x29006de for DefenceStrategyHelp1, and
        /// Help2_lower is 0x29006f5 against 0x29006dd for Help2.
        /// </summary>
        public static LocId DefenceStrategyHelp1_lower
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29004d1);
            }
        }
        
        public static LocId SetPitchingOrderTip
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2e8192d);
            }
        }
        
        public static LocId OffenseControls2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29004ef);
            }
        }
        
        public static LocId CareerHomeHelp4
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29003c3);
            }
        }
        
        public static LocId PitchSpeed60to85mph
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2900511);
            }
        }
        
        public static LocId PromotionSplashTitle
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2a30515);
            }
        }
        
        public static LocId BattingOrderHelp1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2e8192b);
            }
        }
        
        public static LocId MixUpPitches
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x290051c);
            }
        }
        
        public static LocId CareerTeamSelect2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29005a4);
            }
        }
        
        /// <summary>
        /// HelpStrike, CareerTeamSelect1, HelpSkip and CareerHomeHelp6 take four consecutive
        /// values, 0x29005ab to 0x29005ae, while HelpBall stands apart at 0x2900448 and
        /// CareerTeamSelect2 at 0x29005a4.
        /// </summary>
        public static LocId HelpStrike
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29005ab);
            }
        }
        
        public static LocId CareerTeamSelect1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29005ac);
            }
        }
        
        public static LocId HelpSkip
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29005ad);
            }
        }
        
        public static LocId CareerHomeHelp6
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29005ae);
            }
        }
        
        /// <summary>
        /// 0x293007b starts a small cluster with CompletionSplashBody2, HintBatStrikezone and
        /// HelpWelcome1 at 0x293007c, 0x293007e and 0x293007f; 0x293007d is not used in this class.
        /// </summary>
        public static LocId BuntStealTip4
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x293007b);
            }
        }
        
        public static LocId CompletionSplashBody2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x293007c);
            }
        }
        
        public static LocId HintBatStrikezone
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x293007e);
            }
        }
        
        public static LocId HelpWelcome1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x293007f);
            }
        }
        
        public static LocId CareerCompleteSplashSubTitle2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2b9f635);
            }
        }
        
        /// <summary>
        /// The stamina-related entries are not grouped: PitchesCostStamina is 0x29006bb,
        /// HintSubPitcher 0x29006ee and SubPitcherWhenStaminaLow 0x29007bd.
        /// </summary>
        public static LocId PitchesCostStamina
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006bb);
            }
        }
        
        public static LocId PromotionSplashBody6
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006d8);
            }
        }
        
        public static LocId DefenceStrategyHelp2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006dd);
            }
        }
        
        public static LocId DefenceStrategyHelp1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006de);
            }
        }
        
        public static LocId CareerIntoSplashSubtitle2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006e3);
            }
        }
        
        /// <summary>
        /// HintPitchStrikezone is declared near the end, but its value 0x29003ab falls between
        /// Perfect at 0x29003aa and Offspeeds at 0x29003ac, so declaration position says nothing
        /// about a getter's id.
        /// </summary>
        public static LocId HintPitchStrikezone
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29003ab);
            }
        }
        
        /// <summary>
        /// ReplayTutorial at 0x29006e7 sits directly below LeagueNames.GoldLeague at 0x29006e8, so
        /// ids in this span must be checked against both classes before one is reused.
        /// </summary>
        public static LocId ReplayTutorial
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006e7);
            }
        }
        
        public static LocId PromotionSplashBody5
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006ec);
            }
        }
        
        public static LocId BuntStealTip3
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x294078a);
            }
        }
        
        public static LocId HintSubPitcher
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006ee);
            }
        }
        
        public static LocId CareerIntoSplashBody1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x2a30580);
            }
        }
        
        public static LocId HintRepositionBatter
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006f1);
            }
        }
        
        public static LocId DefenseControls1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006f2);
            }
        }
        
        public static LocId OffenseControls3
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006f3);
            }
        }
        
        public static LocId DefenceStrategyHelp2_lower
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006f5);
            }
        }
        
        public static LocId CareerIntoSplashSubtitle1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006f6);
            }
        }
        
        public static LocId CareerHomeHelp2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006f7);
            }
        }
        
        public static LocId OffspeedBreakingBalls
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006f9);
            }
        }
        
        public static LocId Good
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006fd);
            }
        }
        
        public static LocId PromotionSplashBody7
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006fe);
            }
        }
        
        public static LocId CareerCompleteSplashTitle
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29006ff);
            }
        }
        
        public static LocId SubPitcherWhenStaminaLow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29007bd);
            }
        }
        
        /// <summary>
        /// HelpWelcome2, the last getter, holds 0x29007dd, the largest value in the 0x29002b7 to
        /// 0x29007dd span. HelpWelcome1 lives in the separate 0x293007x cluster at 0x293007f.
        /// </summary>
        public static LocId HelpWelcome2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new LocId(0x29007dd);
            }
        }
    }
}
