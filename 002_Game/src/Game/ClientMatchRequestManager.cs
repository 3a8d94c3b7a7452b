/*
 * Computes pitch-bar scales and bar run times from pitcher stamina, and sends the player back to
 * the menu when a game is quit toward a level whose state differs from the match's state.
 * GetPitchBarMultipliers first builds a baseline from the stamina multipliers in
 * FTUERestrictionUtils. For low stamina it then overrides part of that baseline with values from
 * the stamina zone found in the game config. OnGameQuit reads the current match controller from
 * the world's game data, so the world passed to the constructor must carry ClientGameData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Game
{
    public class ClientMatchRequestManager
    {

        public delegate object RequestDelegate(params object[] args);

        private const int PITCH_LENTH_GRANULARITY = 10;

        /// <summary>
        /// World supplied by the constructor; GetPitchBarMultipliers reads the config through it
        /// and OnGameQuit reads the match controller.
        /// </summary>
        private Ixtarex.Engine.World world;

        private DatabaseComponent databaseComponent;

        /// <summary>
        /// Becomes true on the first SetUpHUDDataActionDictionary call, so later calls do nothing.
        /// </summary>
        private bool hasBeenSetUp;
        private bool isQuittingGame;

        private readonly List<Tuple<RunnerAction, PlateId, float, int>> runners;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClientMatchRequestManager(Ixtarex.Engine.World w)
        {
            world = w;
        }

        /// <summary>
        /// Outputs are built in two stages: a stamina-driven baseline, then an override when
        /// stamina is 10 or less. The good bar baseline uses the bar multiplier at the current
        /// stamina. The perfect bar baseline uses the multiplier at full stamina (stamina == max).
        /// Run times are floored at 0.25 for the minimum and 0.5 for the maximum, so a velocity
        /// multiplier of 0.1 becomes 0.25.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetPitchBarMultipliers(int pitcherStamina, int maxPitcherStamina, float pitchGoodQualityBarScale, float pitchPerfectQualityBarScale, out float goodBarScale, out float perfectBarScale, out float timeToRunPitchBarMin, out float timeToRunPitchBarMax)
        {
            float lowest = FTUERestrictionUtils.GetPitcherPerformanceMultiplier(0, maxPitcherStamina);
            float good = FTUERestrictionUtils.GetPitcherPerformanceMultiplier(pitcherStamina, maxPitcherStamina);

            float barScale = FTUERestrictionUtils.GetPitcherBarScaleMultiplier(pitcherStamina, maxPitcherStamina);
            goodBarScale = pitchGoodQualityBarScale * barScale;
            float perfect = pitchPerfectQualityBarScale * FTUERestrictionUtils.GetPitcherBarScaleMultiplier(maxPitcherStamina, maxPitcherStamina);

            float velocityMin = FTUERestrictionUtils.GetPitcherVelocityMultiplierMin(pitcherStamina, maxPitcherStamina);
            float velocityMax = FTUERestrictionUtils.GetPitcherVelocityMultiplierMax(pitcherStamina, maxPitcherStamina);
            float timeMin = UnityEngine.Mathf.Max(velocityMin, 0.25f);
            float timeMax = UnityEngine.Mathf.Max(velocityMax, 0.5f);
            // the output values are not perfectly aligned with input values, but graphically it works good (we feed it with the result from ParseStaminaRangeToStatModifiers)
            if (pitcherStamina <= 10)
            {
                // The zone is looked up from the absolute stamina value together with the max
                // stamina.
                DB.StaminaZone staminaZone = world.gameData.config.FindStaminaRangeAbsolute(maxPitcherStamina, pitcherStamina);

                void ApplyStaminaRange(DB.StaminaZone staminaRange)
                {
                    // The full-stamina bar scale is the far end of the perfect-bar blend below.
                    float barScaleMax = FTUERestrictionUtils.GetPitcherBarScaleMultiplier(maxPitcherStamina, maxPitcherStamina);

                    // modulate between the pitcher stamina and max stamina
                    float t = float.PositiveInfinity != staminaRange.StaminaMax ? (float)pitcherStamina / (float)staminaRange.StaminaMax : 0.5f;

                    // The perfect bar passes t to LinearMapping1D between the zone's scale and the
                    // full-stamina scale. For example, stamina 5 in a zone with StaminaMax 10
                    // gives t = 0.5, and an infinite StaminaMax also fixes t at 0.5.
                    perfect = pitchPerfectQualityBarScale * UTIL.LinearMapping1D(staminaRange.PitchPerfectBarScale, barScaleMax, t);

                    float bestMin = UTIL.LinearMapping1D(1 / staminaRange.BestPitchesMax, 1 / staminaRange.BestPitchesMin, t);
                    float bestMax = UTIL.LinearMapping1D(1 / staminaRange.BestPitchesMax, 1 / staminaRange.BestPitchesMin, t);

                    good = FTUERestrictionUtils.GetBestPitchVelocity(pitcherStamina, bestMin, bestMax);

                    lowest = UTIL.LinearMapping1D(1.0f, good, staminaRange.PitchFactor);

                    // Inside a low-stamina zone the run times ignore velocity and are fixed at 0.5
                    // and 1.2.
                    timeMin = 0.5f;
                    timeMax = 1.2f;
                }

                ApplyStaminaRange(staminaZone);
                // The good bar scale is replaced by the zone's own factor, so the baseline built
                // from barScale is dropped.
                goodBarScale = pitchGoodQualityBarScale * staminaZone.PitchGoodBarScale;
            }
            else
            {
                // These are the same floors as the baseline, so above 10 stamina the run times
                // keep their velocity-based values.
                timeMin = UnityEngine.Mathf.Max(velocityMin, 0.25f);
                timeMax = UnityEngine.Mathf.Max(velocityMax, 0.5f);
            }

            // Outputs are assigned last, so the low-stamina override wins whenever it ran.
            perfectBarScale = perfect;
            timeToRunPitchBarMin = timeMin;
            timeToRunPitchBarMax = timeMax;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetUpHUDDataActionDictionary()
        {
            if (!hasBeenSetUp)
            {
                hasBeenSetUp = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PerformActionWithData(UserInterface.GameBridgeComponent.HUDRequestDataType requestDataType, Action<System.Object> action, params System.Object[] args)
        {
        }

        /// <summary>
        /// Does nothing when there is no current match controller. Otherwise it maps the target
        /// level id to a game state and calls BackToMenu only if the controller is in a different
        /// state. Quitting toward the state the match is already in makes no call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGameQuit(string returnToLevel)
        {
            ClientGameData gameData = (ClientGameData)world.gameData;
            IMatchController controller = gameData.CurrentMatchController;

            if (controller != null)
            {
                if (controller.GameState != UnityApp.getInstance<GameApp.GameApp>().LevelIdToState(returnToLevel))
                    controller.BackToMenu();
            }
        }
    }
}
