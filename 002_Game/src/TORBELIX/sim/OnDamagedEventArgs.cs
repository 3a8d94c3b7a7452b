/*
 * Carries one health change as old and new values; a negative Delta means health dropped.
 */
using System;
using Ixtarex.Engine;

namespace TORBELIX.sim
{
    public class OnDamagedEventArgs : EventArgs
    {
        public readonly float OldHealth;
        public readonly float NewHealth;

        public OnDamagedEventArgs(float oldHealth, float newHealth)
        {
            OldHealth = oldHealth;
            NewHealth = newHealth;
        }

        public float Delta => NewHealth - OldHealth;

        /// <summary>
        /// Difference of GameMath.FloorInt applied to each value; the markers manager ignores
        /// events where this has a magnitude below 1.
        /// </summary>
        public int DeltaTruncated => GameMath.FloorInt(NewHealth) - GameMath.FloorInt(OldHealth);
    }
}
