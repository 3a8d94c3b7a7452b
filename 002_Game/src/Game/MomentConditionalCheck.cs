/*
 * Defines the abstract test that every moment condition implements, and the bundle of moment data
 * passed into it. A caller builds a MomentDetails from the moment's timing, match controller and
 * athletes, then asks each check's CanTrigger whether the moment may fire.
 */
using Ixtarex.Engine;
using System.Collections.Generic;

namespace Game
{
    [System.Serializable]
    public abstract class MomentConditionalCheck
    {
        public class MomentDetails
        {
            /// <summary>
            /// The position argument is accepted but not stored; the athlete list is kept as the
            /// same reference and exposed only as an enumerable.
            /// </summary>
            public MomentDetails(Vector3 position, float startTime, float criticalTime, ClientMatchController matchController, List<AthleteVisual> involvedAthletes)
            {
                this.startTime = startTime;
                this.criticalTime= criticalTime;
                this.matchController = matchController;
                this.involvedAthletes = involvedAthletes;
            }

            public float startTime;
            public float criticalTime;
            public ClientMatchController matchController;
            public IEnumerable<AthleteVisual> involvedAthletes;
        }

        /// <summary>
        /// Returns true when this condition allows the moment described by details to fire.
        /// </summary>
        public abstract bool CanTrigger(MomentDetails details);
    }
}
