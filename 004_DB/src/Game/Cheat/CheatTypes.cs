/*
 * Gives each cheat kind a fixed string identifier as a public constant, and declares a static
 * string-to-string table, AvailableCheatTypes. Code that builds or reads a cheat request compares
 * against these strings, so the text of each value is what has to match on both ends. The
 * constants are compile-time values, while the table is a static readonly field that can only be
 * assigned in a field initializer or in the static constructor below.
 */
using System;
using System.Collections.Generic;

namespace Game.Cheat
{
    /// <summary>
    /// Types of cheats, used to handle incoming and outcoming online requests.
    /// </summary>
    public static class CheatTypes
    {
        /// <summary>
        /// Every value is spelled exactly like its constant name, so a request carrying
        /// "LoadScenario" matches CheatTypes.LoadScenario; renaming only the identifier leaves the
        /// value unchanged, but editing the quoted text changes what is sent and expected.
        /// </summary>
        public const String LoadScenario                    = "LoadScenario";
        public const String ModifyBatSwing                  = "ModifyBatSwing";
        public const String ModifyBuntResult                = "ModifyBuntResult";
        public const String ModifyHitResults                = "ModifyHitResults";
        public const String ModifyHitLocation               = "ModifyHitLocation";
        public const String SimulateBallChase               = "SimulateBallChase";
        public const String HitPowerTester                  = "HitPowerTester";
        public const String CapHitVelocity                  = "CapHitVelocity";
        /// <summary>
        /// The Cheat suffix is part of the value for this and a few other entries but not most, so
        /// a request must use "RestoreFromSavedStateCheat" in full; the short form
        /// "RestoreFromSavedState" would not match.
        /// </summary>
        public const String RestoreFromSavedStateCheat      = "RestoreFromSavedStateCheat";
        public const String ResetPlayerProfile              = "ResetPlayerProfile";
        public const String EndMatchCheat                   = "EndMatchCheat";
        public const String ModifyTeamRuns                  = "ModifyTeamRuns";
        public const String PitchCoordinateOverride         = "PitchCoordinateOverride";
        public const String PitchPerformanceOverride        = "PitchPerformanceOverride";
        public const String HitPlayerWithBallOverride       = "HitPlayerWithBallOverride";
        public const String BatterPowerOverrides            = "BatterPowerOverrides";
        public const String SetRunnerOnBaseCheat            = "SetRunnerOnBaseCheat";
        public const String SetRoundStartBSOCheat           = "SetRoundStartBSOCheat";
        /// <summary>
        /// The lowercase string keyword is the C# alias of System.String, so this constant has the
        /// same type as the others.
        /// </summary>
        public const string SetRandomSeedsCheat             = "SetRandomSeedsCheat";
        public const String HandednessOverride              = "HandednessOverride";
        public const String AdvanceByHalfInning             = "AdvanceByHalfInning";
        public const String SetTopOrBottomInning            = "SetTopOrBottomInning";
        public const String SetInningsCount                 = "SetInningsCount";
        public const String ModifyAthleteAttributeRanks     = "ModifyAthleteAttributeRanks";
        public const String SetBallFumbleStates             = "SetBallFumbleStates";
        public const String PitchGroupOverride              = "PitchGroupOverride";
        public const String PitcherFatigueOverride          = "PitcherFatigueOverride";
        public const String DebugAutotestComparison         = "DebugAutotestComparison";
        public const String AiControlsPlayer                = "AiControlsPlayer";
        public const String ForceAIPitcherSubstitute        = "ForceAIPitcherSubstitute";
        public const String SetUIHudState                   = "SetUIHudState";
        public const String EnableSnapshotExports           = "EnableSnapshotExports";
        public const String SetLeagueInningsCountCheat      = "SetLeagueInningsCountCheat";

        /// <summary>
        /// Declared readonly, so it can only be assigned from a field initializer or the static
        /// constructor, though the dictionary's contents can still be changed afterwards.
        /// </summary>
        public static readonly Dictionary<String, String> AvailableCheatTypes;

        /// <summary>
        /// Runs once, before the first use of AvailableCheatTypes; reading one of the const strings
        /// does not run it, because const values are copied into the calling code at compile time.
        /// </summary>
        static CheatTypes()
        {
        }
    }
}
