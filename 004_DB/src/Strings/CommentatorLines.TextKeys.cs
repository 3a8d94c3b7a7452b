/*
 * Supplies CommentatorLines with read-only static LocId properties, and every getter in this part
 * returns a key spelled exactly like the property's own name. The getters share no state and need
 * no call order. Each one runs its body on every read and turns a fixed literal into a LocId
 * through a conversion LocId must provide for this text. Keys are grouped by the text before the
 * underscore, so related entries such as the InningStatusPart1 ones share a prefix, and the text
 * after the underscore tells them apart. Each key is a separate literal, so renaming a property
 * leaves its key text unchanged.
 */
namespace Strings
{
    using Ixtarex.Engine;

    public partial class CommentatorLines
    {
        /// <summary>
        /// First of two CloseTagOut keys; CloseTagOut_YoureOut follows two entries down, and the
        /// pair differ only after the underscore.
        /// </summary>
        public static LocId CloseTagOut_OutOfThere
        {
            // NoInlining stops the JIT from inlining this getter, so each read of the property is
            // a real call into this accessor rather than having the literal folded into the
            // caller; every getter in this class carries the same attribute.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The $ has no placeholders to fill, so the key is the literal exactly as written,
                // character for character and case for case; callers receive this text, not the
                // property name, so the two stay equal only if a rename is copied here by hand.
                return $"CloseTagOut_OutOfThere";
            }
        }

        /// <summary>
        /// Only key under the HRPt2Fail prefix; HRPt2Success_ThereItGoes, HRPt2Success_BallIsGone
        /// and HRPt1_WillItMakeIt sit elsewhere, and only the prefix tells these groups apart.
        /// </summary>
        public static LocId HRPt2Fail_WellHitButNotEnough
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"HRPt2Fail_WellHitButNotEnough";
            }
        }

        /// <summary>
        /// Second CloseTagOut key, paired with CloseTagOut_OutOfThere at the top of the class.
        /// </summary>
        public static LocId CloseTagOut_YoureOut
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"CloseTagOut_YoureOut";
            }
        }

        /// <summary>
        /// One of two SubPitcher keys; PitcherSub_FreshMeat, PitcherSub_NewGuy and
        /// PitcherSub_GoingToBullPen use the reversed prefix, so a search by prefix has to cover
        /// both spellings to find all five.
        /// </summary>
        public static LocId SubPitcher_HeadsUpNewPitcher
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"SubPitcher_HeadsUpNewPitcher";
            }
        }

        /// <summary>
        /// One of six InningStatusPart1 keys, with TopOfEigth, BottomOfNinth, BottomOfFourth,
        /// BottomOfSixth and TopOfSixth; the declaration order here does not follow the order of
        /// innings.
        /// </summary>
        public static LocId InningStatusPart1_BottomOfSecond
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"InningStatusPart1_BottomOfSecond";
            }
        }

        /// <summary>
        /// MinorMiss key, paired with MinorMiss_NotEvenClose near the end of the class.
        /// </summary>
        public static LocId MinorMiss_SayWhat
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"MinorMiss_SayWhat";
            }
        }

        /// <summary>
        /// Sole ResultsEasyWin key; ResultsCloseGame_FansGetMoneyWorth has its own separate prefix.
        /// </summary>
        public static LocId ResultsEasyWin_LopsidedWins
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"ResultsEasyWin_LopsidedWins";
            }
        }

        /// <summary>
        /// Sole SingleFlyBall key; SingleGroundBall and SingleLineDrive are separate prefixes, so
        /// Single by itself groups nothing.
        /// </summary>
        public static LocId SingleFlyBall_DropInForBaseHit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"SingleFlyBall_DropInForBaseHit";
            }
        }

        /// <summary>
        /// First of four SwingMiss keys; GuessedWrong, SwingBatterBatter and MissedItByMuch appear
        /// further down.
        /// </summary>
        public static LocId SwingMiss_FoolsWithPitch
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"SwingMiss_FoolsWithPitch";
            }
        }

        /// <summary>
        /// CatchFlyRunning key; CatchFlyStanding_EasyPeasy begins with the same letters but sits
        /// under a different prefix.
        /// </summary>
        public static LocId CatchFlyRunning_WellDone
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"CatchFlyRunning_WellDone";
            }
        }

        /// <summary>
        /// First of twenty-four GenHomeRun keys, the largest prefix group in the class; they are
        /// scattered through the file rather than declared together.
        /// </summary>
        public static LocId GenHomeRun_HighFlyer
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"GenHomeRun_HighFlyer";
            }
        }

        /// <summary>
        /// Sole TagSafe key; the CloseTagOut entries use an unrelated prefix even though both
        /// contain Tag.
        /// </summary>
        public static LocId TagSafe_NiceOne
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"TagSafe_NiceOne";
            }
        }

        /// <summary>
        /// GenHomeRun key; reading it gives a LocId made from the twenty-character text
        /// GenHomeRun_Cowabunga, eleven characters of prefix and underscore plus nine of suffix.
        /// </summary>
        public static LocId GenHomeRun_Cowabunga
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"GenHomeRun_Cowabunga";
            }
        }

        /// <summary>
        /// GenHomeRun key, independent of its siblings, so reading it never touches any other
        /// property.
        /// </summary>
        public static LocId GenHomeRun_HelloThere
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"GenHomeRun_HelloThere";
            }
        }

        /// <summary>
        /// Sole key under InningStatusPart2AwayWinning, the longest prefix in the class; it is not
        /// part of the InningStatusPart1 group even though both begin with InningStatusPart.
        /// </summary>
        public static LocId InningStatusPart2AwayWinning_VisitorsAreLookingGood
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"InningStatusPart2AwayWinning_VisitorsAreLookingGood";
            }
        }

        /// <summary>
        /// StrikesSwinging key, paired with StrikesSwinging_OneAway further down.
        /// </summary>
        public static LocId StrikesSwinging_BeatHimLikeMule
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"StrikesSwinging_BeatHimLikeMule";
            }
        }

        /// <summary>
        /// One of two ThreeRuns keys; ThreeRuns_BatterKnocksInThree is the other.
        /// </summary>
        public static LocId ThreeRuns_ThreeRunsScoredOnThatHit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"ThreeRuns_ThreeRunsScoredOnThatHit";
            }
        }

        /// <summary>
        /// Sole UnsureHR key; ObviousHR, AwayTeamHR, HomeTeamHR and FlyFoulHR are separate prefixes
        /// that also end in HR.
        /// </summary>
        public static LocId UnsureHR_DoesItHaveDistance
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"UnsureHR_DoesItHaveDistance";
            }
        }

        /// <summary>
        /// StadiumIntro key, paired with StadiumIntro_LibertiesPark.
        /// </summary>
        public static LocId StadiumIntro_DirtDevilsPark
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"StadiumIntro_DirtDevilsPark";
            }
        }

        /// <summary>
        /// First of four BallCount keys; since the string has no placeholders, the digits 0 and 2
        /// are fixed characters of the key, not values filled in at run time.
        /// </summary>
        public static LocId BallCount_CountIs0And2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"BallCount_CountIs0And2";
            }
        }

        /// <summary>
        /// GenHomeRun key built, like the rest, from a plain literal.
        /// </summary>
        public static LocId GenHomeRun_YouBeauty
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"GenHomeRun_YouBeauty";
            }
        }

        /// <summary>
        /// GenHomeRun key whose suffix repeats a letter; the key keeps that exact spelling, so any
        /// other text meant to match it must repeat the letter the same number of times.
        /// </summary>
        public static LocId GenHomeRun_Boooring
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"GenHomeRun_Boooring";
            }
        }

        /// <summary>
        /// Sole EasyGroundOut key in this class.
        /// </summary>
        public static LocId EasyGroundOut_EasyOut
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"EasyGroundOut_EasyOut";
            }
        }

        /// <summary>
        /// One of three PitcherSub keys, with NewGuy and GoingToBullPen.
        /// </summary>
        public static LocId PitcherSub_FreshMeat
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"PitcherSub_FreshMeat";
            }
        }

        /// <summary>
        /// HitGroundBall key; HitFlyBall, HitsLiner, HitEasy, HitMiddle, HitOffWall and HitByPitch
        /// are each distinct prefixes.
        /// </summary>
        public static LocId HitGroundBall_HitsItOnGround
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"HitGroundBall_HitsItOnGround";
            }
        }

        /// <summary>
        /// Second ThreeRuns key, after ThreeRuns_ThreeRunsScoredOnThatHit.
        /// </summary>
        public static LocId ThreeRuns_BatterKnocksInThree
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"ThreeRuns_BatterKnocksInThree";
            }
        }

        /// <summary>
        /// First of four ForceAny keys, with Whoops, HaveASeat and GotEm further down.
        /// </summary>
        public static LocId ForceAny_OhWell
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"ForceAny_OhWell";
            }
        }

        /// <summary>
        /// TeamResults key, paired with TeamResults_Storms; TeamIntroPt2_Storm uses Storm without
        /// the trailing s under another prefix.
        /// </summary>
        public static LocId TeamResults_Revos
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"TeamResults_Revos";
            }
        }

        /// <summary>
        /// GenHomeRun key with a two-word suffix in mixed case, kept exactly as written.
        /// </summary>
        public static LocId GenHomeRun_LaunchMode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"GenHomeRun_LaunchMode";
            }
        }

        /// <summary>
        /// GenHomeRun key; like every other getter it returns fresh from its body on each read,
        /// with no cached field behind it.
        /// </summary>
        public static LocId GenHomeRun_MasterBlaster
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"GenHomeRun_MasterBlaster";
            }
        }

        /// <summary>
        /// Sole ThrowsBreaking key; BreakingIntro_LottaSwingAndAMiss sits under a different prefix.
        /// </summary>
        public static LocId ThrowsBreaking_TheHammer
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"ThrowsBreaking_TheHammer";
            }
        }

        /// <summary>
        /// StruckLooking key with an all-lowercase suffix, unlike most keys here; the text keeps
        /// that case, and StruckLooking_thatsnotwhy is the other lowercase one.
        /// </summary>
        public static LocId StruckLooking_thatsnotgood
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"StruckLooking_thatsnotgood";
            }
        }

        /// <summary>
        /// DivingGroundBall key; DivingCatch and DivingFlyBall are separate prefixes.
        /// </summary>
        public static LocId DivingGroundBall_WhatAGrab
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"DivingGroundBall_WhatAGrab";
            }
        }

        /// <summary>
        /// Sole Bunt key in this class.
        /// </summary>
        public static LocId Bunt_Bunting
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"Bunt_Bunting";
            }
        }

        /// <summary>
        /// GenHomeRun key with a long compound suffix kept as one unbroken word.
        /// </summary>
        public static LocId GenHomeRun_GreatGoogalyMoogaly
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"GenHomeRun_GreatGoogalyMoogaly";
            }
        }

        /// <summary>
        /// Sole CatchWithDive key; the DivingCatch keys sit under a separate prefix.
        /// </summary>
        public static LocId CatchWithDive_GetsThereAndMakesCatch
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"CatchWithDive_GetsThereAndMakesCatch";
            }
        }

        /// <summary>
        /// DoublePlayFail key, set apart from DoublePlay_GonnaGetBothOfThem by its longer prefix.
        /// </summary>
        public static LocId DoublePlayFail_OnlyGetsTheOne
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"DoublePlayFail_OnlyGetsTheOne";
            }
        }

        /// <summary>
        /// BallCount key whose digits 3 and 1 are literal characters, like those of the other
        /// BallCount entries.
        /// </summary>
        public static LocId BallCount_HittersCount3And1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"BallCount_HittersCount3And1";
            }
        }

        /// <summary>
        /// HitFlyBall key, paired with HitFlyBall_HitInTheAir; HitOffWall_MissedByThatMuch has a
        /// similar suffix without It, so the two texts differ.
        /// </summary>
        public static LocId HitFlyBall_MissedItByThatMuch
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"HitFlyBall_MissedItByThatMuch";
            }
        }

        /// <summary>
        /// InningStatusPart1 key whose suffix is spelled TopOfEigth; the returned key keeps that
        /// exact spelling.
        /// </summary>
        public static LocId InningStatusPart1_TopOfEigth
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"InningStatusPart1_TopOfEigth";
            }
        }

        /// <summary>
        /// PitcherSub key, between FreshMeat and GoingToBullPen in the same prefix group.
        /// </summary>
        public static LocId PitcherSub_NewGuy
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"PitcherSub_NewGuy";
            }
        }

        /// <summary>
        /// One of two ForceHome keys; ForceAny_GotEm has the same suffix, so only the prefix keeps
        /// the two keys distinct.
        /// </summary>
        public static LocId ForceHome_GotEm
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"ForceHome_GotEm";
            }
        }

        /// <summary>
        /// GenHomeRun key, one of many in the largest group.
        /// </summary>
        public static LocId GenHomeRun_BallCrushed
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"GenHomeRun_BallCrushed";
            }
        }

        /// <summary>
        /// Sole HitEasy key in this class.
        /// </summary>
        public static LocId HitEasy_Mistake
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"HitEasy_Mistake";
            }
        }

        /// <summary>
        /// First of five ObviousHR keys, with PartyTimePeople, BingBamBoom, ThatBallGone and
        /// Touchdown.
        /// </summary>
        public static LocId ObviousHR_BallLeftTheYard
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"ObviousHR_BallLeftTheYard";
            }
        }

        /// <summary>
        /// SubPitcher key spelled with a lowercase p in Bullpen, while PitcherSub_GoingToBullPen
        /// uses an uppercase P; the keys keep their own casing.
        /// </summary>
        public static LocId SubPitcher_GoneToBullpen
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"SubPitcher_GoneToBullpen";
            }
        }

        /// <summary>
        /// First of five General keys, with NoHeDidnt, Pow, OhHellYes and Kaching; General_Pop and
        /// General_Pow differ by a single letter.
        /// </summary>
        public static LocId General_Pop
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"General_Pop";
            }
        }

        /// <summary>
        /// GenHomeRun key with a three-word suffix.
        /// </summary>
        public static LocId GenHomeRun_ShiverMeTimbers
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"GenHomeRun_ShiverMeTimbers";
            }
        }

        /// <summary>
        /// ForceAny key, second in that group.
        /// </summary>
        public static LocId ForceAny_Whoops
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"ForceAny_Whoops";
            }
        }

        /// <summary>
        /// Sole FailedPitch key in this class.
        /// </summary>
        public static LocId FailedPitch_UhOh
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"FailedPitch_UhOh";
            }
        }

        /// <summary>
        /// Sole HRPt1 key; the HRPt2Success and HRPt2Fail keys form the other groups with a similar
        /// prefix.
        /// </summary>
        public static LocId HRPt1_WillItMakeIt
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"HRPt1_WillItMakeIt";
            }
        }

        /// <summary>
        /// Sole AwayTeamHR key; HomeTeamHR_FansGoingToLove at the end of the class uses a separate
        /// prefix.
        /// </summary>
        public static LocId AwayTeamHR_FansThrowBack
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"AwayTeamHR_FansThrowBack";
            }
        }

        /// <summary>
        /// Sole BaseBalls key in this class.
        /// </summary>
        public static LocId BaseBalls_BatterWinsBattle
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"BaseBalls_BatterWinsBattle";
            }
        }

        /// <summary>
        /// General key whose suffix has no apostrophe, so the key holds only letters and the
        /// underscore.
        /// </summary>
        public static LocId General_NoHeDidnt
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"General_NoHeDidnt";
            }
        }

        /// <summary>
        /// GenHomeRun key with a two-word suffix.
        /// </summary>
        public static LocId GenHomeRun_SantaMaria
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"GenHomeRun_SantaMaria";
            }
        }

        /// <summary>
        /// Sole DoubleHit key; TripleHit_BallIsSmoked is likewise alone under its prefix.
        /// </summary>
        public static LocId DoubleHit_TwoRunShot
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"DoubleHit_TwoRunShot";
            }
        }

        /// <summary>
        /// Sole HitsLiner key, distinct from HitFlyBall and HitGroundBall by the s in its prefix.
        /// </summary>
        public static LocId HitsLiner_HitOnALine
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"HitsLiner_HitOnALine";
            }
        }

        /// <summary>
        /// Second StadiumIntro key, after StadiumIntro_DirtDevilsPark.
        /// </summary>
        public static LocId StadiumIntro_LibertiesPark
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"StadiumIntro_LibertiesPark";
            }
        }

        /// <summary>
        /// ObviousHR key, second of five in that group.
        /// </summary>
        public static LocId ObviousHR_PartyTimePeople
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"ObviousHR_PartyTimePeople";
            }
        }

        /// <summary>
        /// GenHomeRun key with a four-word suffix.
        /// </summary>
        public static LocId GenHomeRun_TouchEmAllSon
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"GenHomeRun_TouchEmAllSon";
            }
        }

        /// <summary>
        /// Sole ResultsCloseGame key; ResultsEasyWin_LopsidedWins sits under its own prefix.
        /// </summary>
        public static LocId ResultsCloseGame_FansGetMoneyWorth
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"ResultsCloseGame_FansGetMoneyWorth";
            }
        }

        /// <summary>
        /// BallCount key with digits 3 and 0 fixed in the text.
        /// </summary>
        public static LocId BallCount_HittersCount3And0
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"BallCount_HittersCount3And0";
            }
        }

        /// <summary>
        /// First of three FastballIntro keys, with BattersWillNeedLuck and FastballIsMajorLeague.
        /// </summary>
        public static LocId FastballIntro_CanThrowSomeHeat
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"FastballIntro_CanThrowSomeHeat";
            }
        }

        /// <summary>
        /// Sole GroundRule key; its suffix Double also begins the DoubleHit and DoublePlay
        /// prefixes, which are unrelated keys.
        /// </summary>
        public static LocId GroundRule_Double
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"GroundRule_Double";
            }
        }

        /// <summary>
        /// Sole TriplePlay key, whose prefix and suffix are the same word.
        /// </summary>
        public static LocId TriplePlay_TriplePlay
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"TriplePlay_TriplePlay";
            }
        }

        /// <summary>
        /// Sole FlyFoulHR key in this class.
        /// </summary>
        public static LocId FlyFoulHR_Yikes
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"FlyFoulHR_Yikes";
            }
        }

        /// <summary>
        /// GenHomeRun key with a three-word suffix.
        /// </summary>
        public static LocId GenHomeRun_GiddyUpGone
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"GenHomeRun_GiddyUpGone";
            }
        }

        /// <summary>
        /// DoublePlay key; DoublePlayFail_OnlyGetsTheOne shares its opening letters but not its
        /// prefix.
        /// </summary>
        public static LocId DoublePlay_GonnaGetBothOfThem
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"DoublePlay_GonnaGetBothOfThem";
            }
        }

        /// <summary>
        /// GenHomeRun key with a five-word suffix.
        /// </summary>
        public static LocId GenHomeRun_CatchMeIfYouCan
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"GenHomeRun_CatchMeIfYouCan";
            }
        }

        /// <summary>
        /// MatchTie key; the text of MatchTie_EndsInATie is a leading part of this one, so the two
        /// differ only by the trailing Question.
        /// </summary>
        public static LocId MatchTie_EndsInATieQuestion
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"MatchTie_EndsInATieQuestion";
            }
        }

        /// <summary>
        /// Sole JumpNearWall key in this class.
        /// </summary>
        public static LocId JumpNearWall_WhatACatch
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"JumpNearWall_WhatACatch";
            }
        }

        /// <summary>
        /// First of three SingleGroundBall keys, with TakeWhatYouGet and SeeingEye.
        /// </summary>
        public static LocId SingleGroundBall_HungryEyes
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"SingleGroundBall_HungryEyes";
            }
        }

        /// <summary>
        /// Second ForceHome key, after ForceHome_GotEm.
        /// </summary>
        public static LocId ForceHome_ThatRunWillNotCount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"ForceHome_ThatRunWillNotCount";
            }
        }

        /// <summary>
        /// Sole CatchFlyStanding key; CatchFlyRunning_WellDone is under its own prefix.
        /// </summary>
        public static LocId CatchFlyStanding_EasyPeasy
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"CatchFlyStanding_EasyPeasy";
            }
        }

        /// <summary>
        /// ObviousHR key, third of five in that group.
        /// </summary>
        public static LocId ObviousHR_BingBamBoom
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"ObviousHR_BingBamBoom";
            }
        }

        /// <summary>
        /// First of three AwayTeamGS keys, with BigBlowToFans and WhatsWorseThanHR.
        /// </summary>
        public static LocId AwayTeamGS_SendFansHomeEarly
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"AwayTeamGS_SendFansHomeEarly";
            }
        }

        /// <summary>
        /// Sole BatterIntroStrong key in this class.
        /// </summary>
        public static LocId BatterIntroStrong_GuyHasGotPower
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"BatterIntroStrong_GuyHasGotPower";
            }
        }

        /// <summary>
        /// FastballIntro key, second of three.
        /// </summary>
        public static LocId FastballIntro_BattersWillNeedLuck
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"FastballIntro_BattersWillNeedLuck";
            }
        }

        /// <summary>
        /// Sole HitOffWall key; compare HitFlyBall_MissedItByThatMuch, whose suffix has an extra
        /// It.
        /// </summary>
        public static LocId HitOffWall_MissedByThatMuch
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"HitOffWall_MissedByThatMuch";
            }
        }

        /// <summary>
        /// General key one letter away from General_Pop; the two keys stay distinct only through
        /// that letter.
        /// </summary>
        public static LocId General_Pow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"General_Pow";
            }
        }

        /// <summary>
        /// SingleGroundBall key, second of three.
        /// </summary>
        public static LocId SingleGroundBall_TakeWhatYouGet
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"SingleGroundBall_TakeWhatYouGet";
            }
        }

        /// <summary>
        /// First of four ScoreAnnouncement keys, with TeamsEvenBottomInning, HomeAhead and
        /// VisitorsAhead.
        /// </summary>
        public static LocId ScoreAnnouncement_ItsCloseNextInning
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"ScoreAnnouncement_ItsCloseNextInning";
            }
        }

        /// <summary>
        /// Sole SingleLineDrive key in this class.
        /// </summary>
        public static LocId SingleLineDrive_BallScorched
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"SingleLineDrive_BallScorched";
            }
        }

        /// <summary>
        /// Second HitFlyBall key, after HitFlyBall_MissedItByThatMuch.
        /// </summary>
        public static LocId HitFlyBall_HitInTheAir
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"HitFlyBall_HitInTheAir";
            }
        }

        /// <summary>
        /// FastballIntro key whose suffix repeats Fastball from the prefix, kept as written.
        /// </summary>
        public static LocId FastballIntro_FastballIsMajorLeague
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"FastballIntro_FastballIsMajorLeague";
            }
        }

        /// <summary>
        /// Sole WeakHit key in this class.
        /// </summary>
        public static LocId WeakHit_GrandmotherHitsHarder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"WeakHit_GrandmotherHitsHarder";
            }
        }

        /// <summary>
        /// One of two DivingCatch keys; DivingCatch_GoesHorizontal is the other.
        /// </summary>
        public static LocId DivingCatch_GotIt
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"DivingCatch_GotIt";
            }
        }

        /// <summary>
        /// General key, fourth of five in that group.
        /// </summary>
        public static LocId General_OhHellYes
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"General_OhHellYes";
            }
        }

        /// <summary>
        /// GenHomeRun key with a three-word suffix.
        /// </summary>
        public static LocId GenHomeRun_ElevatorToHell
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"GenHomeRun_ElevatorToHell";
            }
        }

        /// <summary>
        /// GenHomeRun key whose suffix repeats a letter many times; the key keeps the exact count
        /// as written.
        /// </summary>
        public static LocId GenHomeRun_Goooooone
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"GenHomeRun_Goooooone";
            }
        }

        /// <summary>
        /// Sole TeamIntroPt2 key; no TeamIntroPt1 key is declared in this class.
        /// </summary>
        public static LocId TeamIntroPt2_Storm
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"TeamIntroPt2_Storm";
            }
        }

        /// <summary>
        /// GenHomeRun key; GenHomeRun_Boom further down is a leading part of this key's text.
        /// </summary>
        public static LocId GenHomeRun_BoomStick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"GenHomeRun_BoomStick";
            }
        }

        /// <summary>
        /// GenHomeRun key with a four-word suffix.
        /// </summary>
        public static LocId GenHomeRun_ThatsTheSweetSpot
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"GenHomeRun_ThatsTheSweetSpot";
            }
        }

        /// <summary>
        /// Second StrikesSwinging key, after StrikesSwinging_BeatHimLikeMule.
        /// </summary>
        public static LocId StrikesSwinging_OneAway
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"StrikesSwinging_OneAway";
            }
        }

        /// <summary>
        /// StruckLooking key; SwingOutside_NastyStuff ends the same way, so only the prefix
        /// separates the two.
        /// </summary>
        public static LocId StruckLooking_NastyStuff
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"StruckLooking_NastyStuff";
            }
        }

        /// <summary>
        /// ScoreAnnouncement key, second of four.
        /// </summary>
        public static LocId ScoreAnnouncement_TeamsEvenBottomInning
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"ScoreAnnouncement_TeamsEvenBottomInning";
            }
        }

        /// <summary>
        /// GenHomeRun key; General_NoHeDidnt ends in a similar phrase but under a different prefix.
        /// </summary>
        public static LocId GenHomeRun_YesHeDid
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"GenHomeRun_YesHeDid";
            }
        }

        /// <summary>
        /// GenHomeRun key with a four-word suffix.
        /// </summary>
        public static LocId GenHomeRun_HastaLaVistaBaseball
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"GenHomeRun_HastaLaVistaBaseball";
            }
        }

        /// <summary>
        /// ForceAny key, third of four.
        /// </summary>
        public static LocId ForceAny_HaveASeat
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"ForceAny_HaveASeat";
            }
        }

        /// <summary>
        /// ObviousHR key, fourth of five.
        /// </summary>
        public static LocId ObviousHR_ThatBallGone
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"ObviousHR_ThatBallGone";
            }
        }

        /// <summary>
        /// SingleGroundBall key, third of three.
        /// </summary>
        public static LocId SingleGroundBall_SeeingEye
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"SingleGroundBall_SeeingEye";
            }
        }

        /// <summary>
        /// Fourth ForceAny key; its suffix matches ForceHome_GotEm, which is a distinct key because
        /// of the prefix.
        /// </summary>
        public static LocId ForceAny_GotEm
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"ForceAny_GotEm";
            }
        }

        /// <summary>
        /// AwayTeamGS key, second of three.
        /// </summary>
        public static LocId AwayTeamGS_BigBlowToFans
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"AwayTeamGS_BigBlowToFans";
            }
        }

        /// <summary>
        /// AwayTeamGS key whose suffix ends in HR, which stays part of this one key's text.
        /// </summary>
        public static LocId AwayTeamGS_WhatsWorseThanHR
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"AwayTeamGS_WhatsWorseThanHR";
            }
        }

        /// <summary>
        /// One of two DropBall keys; DropBall_DropsIt is the other.
        /// </summary>
        public static LocId DropBall_GloveNotFryingPan
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"DropBall_GloveNotFryingPan";
            }
        }

        /// <summary>
        /// PitcherSub key spelled BullPen with an uppercase P, unlike SubPitcher_GoneToBullpen.
        /// </summary>
        public static LocId PitcherSub_GoingToBullPen
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"PitcherSub_GoingToBullPen";
            }
        }

        /// <summary>
        /// ScoreAnnouncement key, third of four.
        /// </summary>
        public static LocId ScoreAnnouncement_HomeAhead
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"ScoreAnnouncement_HomeAhead";
            }
        }

        /// <summary>
        /// Sole HitByPitch key in this class.
        /// </summary>
        public static LocId HitByPitch_FreeBase
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"HitByPitch_FreeBase";
            }
        }

        /// <summary>
        /// InningStatusPart1 key for BottomOfNinth, fourth of six in declaration order.
        /// </summary>
        public static LocId InningStatusPart1_BottomOfNinth
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"InningStatusPart1_BottomOfNinth";
            }
        }

        /// <summary>
        /// ScoreAnnouncement key, fourth of four, paired in form with ScoreAnnouncement_HomeAhead.
        /// </summary>
        public static LocId ScoreAnnouncement_VisitorsAhead
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"ScoreAnnouncement_VisitorsAhead";
            }
        }

        /// <summary>
        /// Sole ForceFirst key; ForceAny and ForceHome are separate prefixes.
        /// </summary>
        public static LocId ForceFirst_OutAtFirst
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"ForceFirst_OutAtFirst";
            }
        }

        /// <summary>
        /// One of two CatchLiner keys; CatchLiner_HitHardAtHim is the other.
        /// </summary>
        public static LocId CatchLiner_WellHitButCaught
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"CatchLiner_WellHitButCaught";
            }
        }

        /// <summary>
        /// One of two HRPt2Success keys; HRPt2Success_BallIsGone is the other.
        /// </summary>
        public static LocId HRPt2Success_ThereItGoes
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"HRPt2Success_ThereItGoes";
            }
        }

        /// <summary>
        /// InningStatusPart1 key, fifth of six in declaration order.
        /// </summary>
        public static LocId InningStatusPart1_BottomOfFourth
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"InningStatusPart1_BottomOfFourth";
            }
        }

        /// <summary>
        /// SwingMiss key, second of four.
        /// </summary>
        public static LocId SwingMiss_GuessedWrong
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"SwingMiss_GuessedWrong";
            }
        }

        /// <summary>
        /// One of two SwingOutside keys; SwingOutside_MammaMia is the other, and
        /// StruckLooking_NastyStuff shares this suffix.
        /// </summary>
        public static LocId SwingOutside_NastyStuff
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"SwingOutside_NastyStuff";
            }
        }

        /// <summary>
        /// Sole TripleHit key in this class.
        /// </summary>
        public static LocId TripleHit_BallIsSmoked
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"TripleHit_BallIsSmoked";
            }
        }

        /// <summary>
        /// GenHomeRun key whose text is a leading part of GenHomeRun_BoomStick, so a prefix match
        /// on this key would also hit that one.
        /// </summary>
        public static LocId GenHomeRun_Boom
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"GenHomeRun_Boom";
            }
        }

        /// <summary>
        /// Second HRPt2Success key, after HRPt2Success_ThereItGoes.
        /// </summary>
        public static LocId HRPt2Success_BallIsGone
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"HRPt2Success_BallIsGone";
            }
        }

        /// <summary>
        /// StruckLooking key with an all-lowercase suffix, like StruckLooking_thatsnotgood; the two
        /// differ only in their last three letters.
        /// </summary>
        public static LocId StruckLooking_thatsnotwhy
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"StruckLooking_thatsnotwhy";
            }
        }

        /// <summary>
        /// GenHomeRun key with a three-word suffix.
        /// </summary>
        public static LocId GenHomeRun_HitsCoverOff
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"GenHomeRun_HitsCoverOff";
            }
        }

        /// <summary>
        /// SwingMiss key, third of four.
        /// </summary>
        public static LocId SwingMiss_SwingBatterBatter
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"SwingMiss_SwingBatterBatter";
            }
        }

        /// <summary>
        /// Second CatchLiner key, after CatchLiner_WellHitButCaught.
        /// </summary>
        public static LocId CatchLiner_HitHardAtHim
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"CatchLiner_HitHardAtHim";
            }
        }

        /// <summary>
        /// InningStatusPart1 key, one of two for the sixth inning along with TopOfSixth.
        /// </summary>
        public static LocId InningStatusPart1_BottomOfSixth
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"InningStatusPart1_BottomOfSixth";
            }
        }

        /// <summary>
        /// Sole HitMiddle key in this class.
        /// </summary>
        public static LocId HitMiddle_RightDownBroadway
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"HitMiddle_RightDownBroadway";
            }
        }

        /// <summary>
        /// InningStatusPart1 key, last of six in declaration order.
        /// </summary>
        public static LocId InningStatusPart1_TopOfSixth
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"InningStatusPart1_TopOfSixth";
            }
        }

        /// <summary>
        /// SwingMiss key, last of four; its suffix lacks the ThatMuch ending used by the HitFlyBall
        /// and HitOffWall keys.
        /// </summary>
        public static LocId SwingMiss_MissedItByMuch
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"SwingMiss_MissedItByMuch";
            }
        }

        /// <summary>
        /// Last of four BallCount keys, with digits 1 and 2 fixed in the text.
        /// </summary>
        public static LocId BallCount_BatterBehind1And2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"BallCount_BatterBehind1And2";
            }
        }

        /// <summary>
        /// Second MinorMiss key, after MinorMiss_SayWhat.
        /// </summary>
        public static LocId MinorMiss_NotEvenClose
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"MinorMiss_NotEvenClose";
            }
        }

        /// <summary>
        /// GenHomeRun key with a three-word suffix.
        /// </summary>
        public static LocId GenHomeRun_FlyLikeEagle
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"GenHomeRun_FlyLikeEagle";
            }
        }

        /// <summary>
        /// Sole DivingFlyBall key in this class.
        /// </summary>
        public static LocId DivingFlyBall_PitchersGonnaLoveHim
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"DivingFlyBall_PitchersGonnaLoveHim";
            }
        }

        /// <summary>
        /// GenHomeRun key, last of twenty-four in declaration order.
        /// </summary>
        public static LocId GenHomeRun_AndYouCanDance
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"GenHomeRun_AndYouCanDance";
            }
        }

        /// <summary>
        /// General key, last of five.
        /// </summary>
        public static LocId General_Kaching
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"General_Kaching";
            }
        }

        /// <summary>
        /// Second DivingCatch key, after DivingCatch_GotIt.
        /// </summary>
        public static LocId DivingCatch_GoesHorizontal
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"DivingCatch_GoesHorizontal";
            }
        }

        /// <summary>
        /// Sole BreakingIntro key; ThrowsBreaking_TheHammer is under a different prefix.
        /// </summary>
        public static LocId BreakingIntro_LottaSwingAndAMiss
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"BreakingIntro_LottaSwingAndAMiss";
            }
        }

        /// <summary>
        /// Second DropBall key, after DropBall_GloveNotFryingPan.
        /// </summary>
        public static LocId DropBall_DropsIt
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"DropBall_DropsIt";
            }
        }

        /// <summary>
        /// ObviousHR key, last of five.
        /// </summary>
        public static LocId ObviousHR_Touchdown
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"ObviousHR_Touchdown";
            }
        }

        /// <summary>
        /// Second TeamResults key, after TeamResults_Revos.
        /// </summary>
        public static LocId TeamResults_Storms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"TeamResults_Storms";
            }
        }

        /// <summary>
        /// MatchTie key whose text is a leading part of MatchTie_EndsInATieQuestion.
        /// </summary>
        public static LocId MatchTie_EndsInATie
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"MatchTie_EndsInATie";
            }
        }

        /// <summary>
        /// Second SwingOutside key, after SwingOutside_NastyStuff.
        /// </summary>
        public static LocId SwingOutside_MammaMia
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"SwingOutside_MammaMia";
            }
        }

        /// <summary>
        /// Sole HomeTeamHR key and the last property in the class; AwayTeamHR_FansThrowBack is
        /// under its own prefix.
        /// </summary>
        public static LocId HomeTeamHR_FansGoingToLove
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return $"HomeTeamHR_FansGoingToLove";
            }
        }
    }
}
