/*
 * Wraps a simulated athlete as an AI action target: ValidateAttachObject admits only SimAthlete
 * objects, and the SimAthlete and TargetName accessors expose the attached athlete and its label.
 * A dictionary maps SharedObjectId keys to InterceptResult entries, so there is at most one entry
 * per id, each pairing a chasing athlete with a float intercept time.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Engine;
using SoaxAi;


namespace Game
{
    public class AthleteTarget : ActionTarget
    {
        // Variables
        private Dictionary<SharedObjectId, InterceptResult> m_athleteIntercepts;

        // Accessors
        public SimAthlete SimAthlete
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public override string TargetName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Shutdown()
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearInterceptors()
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnCriticalPointCreated(GameEvent triggeredEvent, SharedObjectId sender, Game.GameEventArgs args)
        { }

        protected override bool ValidateAttachObject(object objectToAttach)
        {
            // The is test returns false for null, so a null attach is refused; instances of
            // SimAthlete subclasses pass.
            return objectToAttach is SimAthlete;
        }

        // Constructors
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AthleteTarget()
        { }

        public class InterceptResult
        {
            public SimAthlete chaser;
            public float interceptTime;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public InterceptResult()
            { }
        }
    }
}
