/*
 * Represents a hit target as a SimObject, holding a target collider and taking a data state,
 * collider and game event trigger through write-only properties. Build takes the target type, a
 * position, a normal, a list of float zone radii and a list of int zone points.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DB;
using Ixtarex.Engine;


namespace Game
{
    public class SimHitTarget : SimObject
    {
        // Variables
        private SimTargetCollider m_targetCollider;

        // Accessors
        public HitTargetDataState DataState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { }
        }

        public SimTargetCollider TargetCollider
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { }
        }

        public GameEventTrigger GameEventTrigger
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { }
        }

        // Object Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Build(HitTargetDataState.HitTargetType hitTargetType, Vector3 position, Vector3 normal, List<float> zoneRadii, List<int> zonePoints)
        { }

        // Constructors
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SimHitTarget()
        { }
    }
}
