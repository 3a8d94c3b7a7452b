/*
 * Models one base plate as a SimObject, storing a PlateId, a position and the BasePlateTarget
 * linked to it. Accessors give the neighbouring plates and their ids, the distances to them, and
 * the incoming and outgoing runners. Build takes a plate id and a position, and
 * CalculateAdjacentBaseProperties is private, so only code inside SimPlate can call it.
 */
using System;
using System.Runtime.CompilerServices;
using Ixtarex.Engine;


namespace Game
{
    public class SimPlate : SimObject
    {
        // Variables
        private BasePlateTarget m_basePlateActionTarget;

        private PlateId m_plateId;

        /// <summary>
        /// Nullable, so an unset distance (null) stays distinct from a real distance of 0; the
        /// public distance getters return plain float.
        /// </summary>
        private float? m_distanceToNextBase;
        private float? m_distanceToPreviousBase;

        // Accessors
        public Vector3 Position
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { }
        }

        public PlateId PlateId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { }
        }

        public BasePlateTarget BasePlateActionTarget
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { }
        }

        public SimPlate NextPlate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public SimPlate PreviousPlate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public PlateId NextPlateId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public PlateId PreviousPlateId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public float DistanceToNextPlate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public float DistanceToPreviousPlate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Same names and types as BasePlateTarget's runner members.
        /// </summary>
        public SimAthlete IncomingRunner
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public SimAthlete OutgoingRunner
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public bool IsFocusedByRunner
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        // Object Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Build(PlateId plate, Vector3 position)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void CalculateAdjacentBaseProperties()
        { }

        // Constructors
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SimPlate()
        { }
    }
}
