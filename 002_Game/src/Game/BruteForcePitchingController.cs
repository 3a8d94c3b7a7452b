/*
 * Automated pitcher that works through pitch combinations for testing. Each ForceBallPitch takes
 * the next coordinate in Coord.Values, or a random one. When enabled, it also takes the next pitch
 * type from the team's pitch collection. It picks a throw result from a list holding every
 * PitchThrowResult value, sets the target and timeline, and starts WaitAndThrow as a coroutine.
 * When an index reaches the end of its list, ProceedToNextChosenPitch rewinds the lists through
 * RefreshFromPitcher. When pitch types run out, the controller shuts down and calls the completion
 * callback.
 */
using DB;
using Game;
using Ixtarex.Engine;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Game
{
    /// <summary>
    /// Basically just an infinite automated pitcher, goes through all the possible pitches and cycles through the strike zone
    /// Useful for quality testing
    /// </summary>
    public partial class BruteForcePitchingController : AutomatedPitchingController
    {
        /// <summary>
        /// These flags are set only through the write-only properties below. They decide which
        /// indices ForceBallPitch checks and which lists RefreshFromPitcher rewinds.
        /// </summary>
        private bool m_mustThrowAllPitchTypes;
        private bool m_mustThrowToAllCoords;
        private bool m_mustDoAllPitchPerformances;
        private bool m_randomisePitchCoordinates;
        public bool MustThrowAllPitchTypes { set => m_mustThrowAllPitchTypes = value; }
        public bool MustThrowToAllCoords { set => m_mustThrowToAllCoords = value; }
        public bool MustDoAllPitchPerformances { set => m_mustDoAllPitchPerformances = value; }
        public bool RandomisePitchCoordinates { set => m_randomisePitchCoordinates = value;}

        /// <summary>
        /// Written only by RefreshFromPitcher. Init reads it so the rewind can happen again after a
        /// re-init.
        /// </summary>
        protected AthleteVisual m_storedPitcher;
        protected int m_coordIndex = 0;
        protected int m_pitchTypesIndex = 0;
        protected int m_pitchResultsIndex = 0;
        protected List<PitchThrowResult> m_pitchResultsToPerform;
        /// <summary>
        /// Cleared on every Init, so it must be assigned after Init. It is called once all pitch
        /// types have been thrown.
        /// </summary>
        protected GenericCallback m_onAllCombinationsPitched;

        public BruteForcePitchingController(World worldContext) : base(worldContext)
        {
        }

        public override void Init()
        {
            // Read before base.Init so the rewind runs after the base has reloaded batter, pitcher
            // and pitch type. On the first Init it is null and nothing is rewound.
            AthleteVisual prevStorePitcher = m_storedPitcher;

            base.Init();
            
            if (prevStorePitcher != null)
            {
                RefreshFromPitcher(prevStorePitcher);
            }

            m_onAllCombinationsPitched = null;
        }

        override protected void ForceBallPitch()
        {
            // Rewinding through ProceedToNextChosenPitch resets every flagged list, coordinates
            // and pitch types included, and then the results index is set back to 0.
            if (m_mustDoAllPitchPerformances == true && 
                m_pitchResultsToPerform != null && 
                m_pitchResultsIndex >= m_pitchResultsToPerform.Count)
            {
                ProceedToNextChosenPitch();
                m_pitchResultsIndex = 0;
            }

            if (m_mustThrowToAllCoords == true && m_coordIndex >= Coord.Values.Count)
            {
                ProceedToNextChosenPitch();
                m_coordIndex = 0;
            }

            if (m_mustThrowAllPitchTypes == true)
            {
                // Example: with three pitches, indices 0, 1 and 2 are thrown. The fourth call sees
                // 3 >= 3 and finishes without throwing.
                if (m_pitchTypesIndex >= m_databaseComponent.PitchesCollection.Count)
                {
                    OnAllPossibleCombinationsPitched();
                    return;
                }
               
                m_pitchType = m_databaseComponent.PitchesCollection.Get(m_pitchTypesIndex++).PitchType;
            }

            // The pitcher is reassigned from the depth chart inside the condition. The batter is
            // not refreshed here and keeps the value from Init.
            if ((m_pitcher = m_worldContext.Stadium().AtBatTeam.FieldingDepthChart.Pitcher) == null || 
                 m_batter == null  )
            {
                return;
            }

            if (m_randomisePitchCoordinates == true)
            {
                // Next(Count) returns a value from 0 to Count - 1, so the index below stays in
                // range. The post-increment still moves it past the chosen entry.
                m_coordIndex = new System.Random().Next(Coord.Values.Count);
            }

            Coord coord = Coord.Values[m_coordIndex++];

            OnPitchTargetSet(coord, false);
            // SetupPitchPerformances runs here if it has not run yet, so the list can be indexed.
            if (m_pitchResultsToPerform == null)
            {
                SetupPitchPerformances();
            }
            // The chosen result and coordinate are cast to int to pass to the WaitAndThrow
            // coroutine.
            var results = m_pitchResultsToPerform[m_pitchResultsIndex];

            OnPitchingTimelineSetup();

            GameController.Instance().StartCoroutine(WaitAndThrow((int)results, (int)coord));
        }

        protected void RefreshFromPitcher(AthleteVisual newPitcher)
        {
            m_storedPitcher = newPitcher;
            if (m_mustThrowToAllCoords == true)
            {
                SetupCoords();
            }
            if (m_mustThrowAllPitchTypes == true)
            {
                SetupPitchTypes();
            }
            if (m_mustDoAllPitchPerformances == true)
            {
                SetupPitchPerformances();
            }
        }

        protected void SetupCoords()
        {
            m_coordIndex = 0;
        }

        protected void SetupPitchTypes()
        {
            m_pitchTypesIndex = 0;
        }

        /// <summary>
        /// Reuses the same list. It is cleared and refilled with every PitchThrowResult value in
        /// declaration order, and the index starts again at 0.
        /// </summary>
        protected void SetupPitchPerformances()
        {
            if (m_pitchResultsToPerform == null)
            {
                m_pitchResultsToPerform = new List<PitchThrowResult>();
            }
            m_pitchResultsIndex = 0;
            m_pitchResultsToPerform.Clear();
            foreach (PitchThrowResult result in Enum.GetValues(typeof(PitchThrowResult)))
            {
                m_pitchResultsToPerform.Add(result);
            }
        }

        protected void ProceedToNextChosenPitch()
        {
            AthleteVisual pitcher = m_storedPitcher;

            // Rewinds the flagged lists. If performances are flagged, the results index is then
            // stepped from 0 to 1.
            RefreshFromPitcher(pitcher);

            if(m_mustDoAllPitchPerformances == true)
            {
                m_pitchResultsIndex++;
            }
        }

        protected void OnAllPossibleCombinationsPitched()
        {
            // Shutdown runs before the callback, so the callback sees the pitcher already stopped.
            Shutdown();
            if (m_onAllCombinationsPitched != null)
            {
                m_onAllCombinationsPitched();
            }
        }
    }
}
