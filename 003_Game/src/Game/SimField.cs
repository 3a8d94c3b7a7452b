/*
 * Models the playing field as a SimObject, holding the field config, the plates, the field point
 * targets, a pitching target zone and the base runners. Runner data comes in several shapes: a
 * plain list, two sorted lists and a RunnerPathInfo array, where each RunnerPathInfo pairs a
 * runner with a from plate and a progress value and exposes an end plate and distances. Build
 * takes the config, a stadium id and an optional FieldDataState that defaults to null,
 * ApplyDataState takes a data state on its own, and Init overrides the SimObject entry point.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DB;
using Ixtarex.Engine;
using SoaxAi;


namespace Game
{
    public class SimField : SimObject
    {
        // Variables
        private FieldConfig m_fieldConfig;

        /// <summary>
        /// readonly fixes only the reference; entries can still be added and removed, and creating
        /// the list at declaration means it is never null.
        /// </summary>
        private readonly List<SimPlate> m_plates = new List<SimPlate>();
        private readonly List<FieldPointTarget> m_fieldPointTargets = new List<FieldPointTarget>();

        private PitchingTargetZone m_pitchingTargetZone;
        /// <summary>
        /// Not initialised at declaration, so this stays null until assigned, unlike the two
        /// readonly lists above.
        /// </summary>
        private List<SimAthlete> m_baseRunners;

        // Accessors
        public FieldConfig FieldConfig
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { }
        }

        public PitchingTargetZone PitchingTargetZone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public List<SimPlate> Plates
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public List<FieldPointTarget> FieldPointTargets
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public List<SimQuadCollider> BarricadeColliders
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public FieldDataState DataState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { }
        }

        public SimPlate LeadingPlate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public SimAthlete LeadingRunner
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public List<SimAthlete> BaseRunners
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public List<SimAthlete> BaseRunnersSortedByFurthestFromHome
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public List<SimAthlete> BaseRunnersSortedByClosestToHome
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public RunnerPathInfo[] PathInfoForBaseRunners
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        // Object Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Build(FieldConfig fieldConfig, Stadium.ID stadiumToLoad, FieldDataState fds = null)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearBaseRunners()
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ApplyDataState(FieldDataState dataState)
        { }

        /// <summary>
        /// Overrides the virtual SimObject.Init with the same ActionSim and SharedObjectId
        /// parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Init(ActionSim sim, SharedObjectId id)
        { }

        // Constructors
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SimField()
        { }

        /// <summary>
        /// Per-runner record: progress is a float, and its distance getters share their names and
        /// float type with SimPlate's DistanceToNextPlate and DistanceToPreviousPlate.
        /// </summary>
        public class RunnerPathInfo
        {
            // Variables
            private float m_progress;
            private SimAthlete m_runner;
            private SimPlate m_from;

            // Accessors
            public float Progress
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                { }
            }

            public SimAthlete Runner
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                { }
            }

            public SimPlate FromPlate
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                { }
            }

            /// <summary>
            /// EndPlate is read-only here, while FromPlate is write-only.
            /// </summary>
            public SimPlate EndPlate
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

            // Constructors
            [MethodImpl(MethodImplOptions.NoInlining)]
            public RunnerPathInfo()
            { }
        }
    }
}
