/*
 * Groups read-only static LocId properties under one class, so callers can refer to each battle
 * royale HUD entry by name (placements, round timing, score statistics and menu actions) without
 * creating an instance.
 */
using Ixtarex.Engine;

namespace Strings
{
    public class BBRoyalHUD
    {
        /// <summary>
        /// Get-only auto-property: callers can read it but never assign it, so the value can change
        /// only inside this class.
        /// </summary>
        public static LocId Second { get; }

        public static LocId RoundXStartsIn { get; }

        public static LocId Sixth { get; }

        public static LocId HitMissRatio { get; }

        public static LocId NextMatch { get; }

        public static LocId MoveToNextRound { get; }

        public static LocId Fifth { get; }

        public static LocId TotlaScore { get; }

        public static LocId Seventh { get; }

        public static LocId BattleRoyaleGameMode { get; }

        public static LocId Tenth { get; }

        public static LocId Third { get; }

        /// <summary>
        /// The ordinals First to Tenth are declared out of sequence. Access is by name, so
        /// declaration order has no effect.
        /// </summary>
        public static LocId First { get; }

        public static LocId Fourth { get; }

        public static LocId TimeLeft { get; }

        public static LocId BestScoreInTheRound { get; }

        public static LocId DroppedOutOfMatch { get; }

        public static LocId LongestBallDistance { get; }

        public static LocId YouTookPlace { get; }

        public static LocId TapToContinue { get; }

        public static LocId TryNewGameMode { get; }

        public static LocId BashMenu { get; }

        public static LocId TotalCirclesHits { get; }

        public static LocId HomeRuns { get; }

        public static LocId EndGame { get; }

        public static LocId BestSinglehitScore { get; }

        public static LocId Ninth { get; }

        public static LocId Eighth { get; }

        public static LocId TopStreak { get; }

        /// <summary>
        /// New entries follow the same pattern, as another static get-only LocId property.
        /// </summary>
        public static LocId RoundTitle { get; }
    }
}
