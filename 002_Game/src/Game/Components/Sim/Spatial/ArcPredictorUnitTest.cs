/*
 * Test component that flies its game object along a ballistic arc from where it stands to Target,
 * using a PredictorBalisticUniversal built from the Gravity, ProjectileFlightMode and StopAtTarget
 * settings. StartTest must run before OnUpdate does anything: it records the start point, creates
 * the predictor and begins the transition, while Reset puts the object back at the start and drops
 * the predictor. Each update advances the predictor by the frame time, moves the object to the
 * predicted point and keeps the nearest distance to Target with the flight time at which it
 * occurred.
 */
using Ixtarex.Aspects;
using Ixtarex.Util;
using Ixtarex.Engine;
using TORBELIX.sim.Spatial;
using TORBELIX.sim;

namespace Game.Components.Sim.Spatial
{
    public class ArcPredictorUnitTest : Component
    {

        public Vector3 Target { get; set; }
        public float Time { get; set; }

        protected PredictorBalisticUniversal positionPredictor;
        protected Vector3 m_startPoint;

        public float ClosestDistance { get; set; }
        public float TimeToClosestDistance { get; set; }

        public float Gravity { get; set; }
        public PredictorBalisticUniversal.FlightMode ProjectileFlightMode { get; set; }
        public bool StopAtTarget { get; set; }

        [Verb]
        public void StartTest()
        {
            // Starting at MaxValue lets the first update's distance always become the closest so
            // far.
            ClosestDistance = float.MaxValue;
            TimeToClosestDistance = 0;
            m_startPoint = GameObject.WorldPosition;
            positionPredictor = new PredictorBalisticUniversal(Gravity, ProjectileFlightMode, StopAtTarget);
            
            // Speed is straight-line distance over Time, so 20 units with a Time of 4 gives 5
            // units per second.
            if (positionPredictor.CanBeginTransition(m_startPoint, Target, Vector3.Distance(m_startPoint, Target) / Time))
            {
                positionPredictor.BeginTransition(m_startPoint, Target, Vector3.Distance(m_startPoint, Target) / Time);
            }
        }

        [Verb]
        public void Reset()
        {
            GameObject.WorldPosition = m_startPoint; 
            positionPredictor = null;
        }

        public override void OnUpdate()
        {
            if(positionPredictor != null)
            {
                positionPredictor?.Update(World.DeltaTime.Seconds);
                GameObject.WorldPosition = positionPredictor.GetPredicted();

                if (ClosestDistance > Vector3.Distance(Target, GameObject.WorldPosition))
                {
                    ClosestDistance = Vector3.Distance(Target, GameObject.WorldPosition);
                    TimeToClosestDistance = positionPredictor.TotalTimeInFlight.Seconds;
                }
            }
        }
    }
}
