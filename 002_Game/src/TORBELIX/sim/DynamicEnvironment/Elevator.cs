/*
 * Moves this object up and down in an endless loop timed by the predicted server time, so every
 * client that shares that clock computes the same height. OnStart fixes the bottom and top heights
 * and the cycle length. Each constant update takes the server time modulo the cycle, turns that
 * into a height, and applies it to this object and to the optional mesh and collider.
 */
using System;
using Game.Components.Online;
using Ixtarex.Engine;


namespace TORBELIX.sim.DynamicEnvironment
{
    [Component(typePath: "Environment/Dynamic/Elevator")]
    public class Elevator : Component
    {
        public float ElevetionHight { get; set; } = 10f;
        public float ElevetionSpeed { get; set; } = 5f;
        public float WaitingTime { get; set; } = 2;
        public bool StartAtTop { get; set; } = false;
        public MeshComponent ElevatorMesh { get; set; } = null;
        /// <summary>
        /// Optional extra targets; UpdatePositions gives each the same Y as this object and skips
        /// whichever is null.
        /// </summary>
        public Ixtarex.Engine.PhysX.ColliderComponent ElevatorCollider { get; set; } = null;

        private NetworkConnectionTracker m_connectionTracker;
        private float origin = 0f;
        private float finale = 0f;
        private Time lastServerTime;
        private Time elevatorCycleDuration;
        
        public override void OnStart()
        {
            base.OnStart();
            m_connectionTracker = World.GetGlobalComponent<NetworkConnectionTracker>();
            // The height the object is placed at is always the bottom. With StartAtTop the cycle
            // simply begins at finale instead.
            origin = GameObject.WorldPosition.Y;
            finale = GameObject.WorldPosition.Y + ElevetionHight;
            // ElevetionSpeed is a travel time in seconds, not a speed. A cycle is two waits plus
            // two trips, so a wait of 2 and a trip of 5 give 14 seconds.
            elevatorCycleDuration = Time.FromSeconds(ElevetionSpeed * 2 + WaitingTime * 2);
        }
        
        public override void OnConstantUpdate()
        {
            base.OnConstantUpdate();
            if(!Enabled) return;
            Time counterTime = m_connectionTracker.PredictedServerTime;
            // Recomputes only when the predicted server time has moved forward. Equal or earlier
            // readings leave the elevator where it is.
            if(lastServerTime < counterTime)
            {
                float currCycle = counterTime.Seconds % elevatorCycleDuration.Seconds;

                float elevatorHeightAdjustment = GetHeightOfElevatorAtSecond(currCycle);

                UpdatePositions(elevatorHeightAdjustment);

                lastServerTime = counterTime;
            }
        }
        /// <summary>
        /// Splits the cycle into wait, travel, wait, travel back. With a wait of 2 and a trip of 5:
        /// 0–2 holds at the start end, 2–7 moves, 7–9 holds at the far end, and 9–14 returns. At
        /// 4.5 s the weight is 2.5/5 = 0.5, which is halfway.
        /// </summary>
        float GetHeightOfElevatorAtSecond(float second)
        {

            if (second < WaitingTime)
            {
                return StartAtTop ? finale : origin;
            }
            else if(second < WaitingTime + ElevetionSpeed)
            {
                second -= WaitingTime;
                float weight = second / ElevetionSpeed;
                // StartAtTop flips the weight, so the first trip runs from finale down to origin.
                return GameMath.Lerp(origin, finale, StartAtTop ? 1 - weight : weight);
            }
            else if (second < WaitingTime + ElevetionSpeed + WaitingTime)
            {
                return StartAtTop ? origin : finale;
            }
            else 
            {
                second -= WaitingTime + ElevetionSpeed + WaitingTime;
                float weight = second / ElevetionSpeed;
                return GameMath.Lerp(origin, finale, StartAtTop ? weight : 1 - weight );
            }
        }
        
        void UpdatePositions(float elevatorHeightAdjustment)
        {
            GameObject.WorldPosition = GameObject.WorldPosition.WithY(elevatorHeightAdjustment);
            if (ElevatorMesh != null)
            {
                ElevatorMesh.GameObject.WorldPosition = ElevatorMesh.GameObject.WorldPosition.WithY(elevatorHeightAdjustment);
            }

            if (ElevatorCollider != null)
            {
                ElevatorCollider.GameObject.WorldPosition = ElevatorCollider.GameObject.WorldPosition.WithY(elevatorHeightAdjustment);
            }
        }
    }
}
