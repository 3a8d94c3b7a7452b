using Ixtarex.Engine;
using Ixtarex.Sequences;
using DB;
using static Ixtarex.Engine.GameMath; // Clamp (the ClientUtil namespace it was imported from is held by no file)

namespace Game
{
    /// <summary>
    /// Contains code for managing and updating state, animation and phsyics.
    /// </summary>
    public partial class PitchFlightController
    {
        /// <summary>
        /// None before any pitch or after a reset, WindUp after StartPitch, Pitched once Pitch
        /// supplies a duration, Terminated after TerminatePitch.
        /// </summary>
        private enum PitchState
        {
            None,
            WindUp,
            Pitched,
            Terminated
        }

        private const float PITCH_PROGRESS_GRANULARITY = 1.0f / 60;

        private PitchState m_pitchState;
        
        private bool m_willHitBatter;
        private PitchInfo m_pitchInfo;
        private float m_pitchDuration;
        private float m_elapsedPitchTime;
        private DB.Database m_database;

        private Handedness m_pitchersHandedness;
        public Handedness PitchersHandedness
        {
            set { m_pitchersHandedness = value; }
        }

        private DB.PitchThrowStyle m_pitchersThrowStyle;
        public DB.PitchThrowStyle PitchersThrowStyle
        {
            set { m_pitchersThrowStyle = value; }
        }

        //Derived

        public float PitchDuration
        {
            get { return m_pitchDuration; }
        }
        public float CurrentPitchTime
        {
            get { return m_elapsedPitchTime; }
        }
        public float PitchProgress
        {
            // Only meaningful after Pitch has set a non-zero duration, because the elapsed time is
            // divided by it.
            get { return m_elapsedPitchTime / m_pitchDuration; }
        }
        public PitchInfo PitchInfo
        {
            get { return m_pitchInfo; }
        }
        public DB.PitchTypes PitchType
        {
            // Requires pitch info; ResetPitchState sets it to null.
            get { return m_pitchInfo.Pitch; }
        }
        public bool WillHitBatter
        {
            get { return m_willHitBatter; }
        }
         
        public PitchFlightController(DB.Database database)
        {
            m_database = database;

            // A new controller starts in None with no pitch info.
            ResetPitchState();
        }

        public void ResetPitchState()
        {
            m_pitchState = PitchState.None;
            // The elapsed time and the duration keep their values here. Only TerminatePitch zeroes
            // the elapsed time.
            m_pitchInfo = null;
        }

        public void StartPitch(PitchInfo pitchInfo, Vector3 pitchTargetPos, bool willHitBatter)
        {
            // Any earlier pitch, including an already terminated one, is terminated before the new
            // one starts, which zeroes the elapsed time.
            if (m_pitchState != PitchState.None)
            {
                TerminatePitch();
            }
            m_pitchState = PitchState.WindUp;

            m_willHitBatter = willHitBatter;

            m_pitchInfo = pitchInfo;
        }

        public void UpdatePitchInfo(PitchInfo pitchInfo)
        {
            m_pitchInfo = pitchInfo;
        }

        /// <summary>
        /// Progress and rewinding both divide by this value, so it should be set before either is
        /// used.
        /// </summary>
        public void Pitch(float pitchDuration)
        {
            m_pitchDuration = pitchDuration;
            m_pitchState = PitchState.Pitched;
        }

        public void TerminatePitch()
        {
            m_pitchState = PitchState.Terminated;
            m_elapsedPitchTime = 0;
        }

        /// <summary>
        /// Specify how many seconds into the pitch to rewind.
        /// </summary>
        /// <param name="elapsedPitchTime"></param>
        public void SetPitchToElapsedTime(float elapsedPitchTime)
        {
            // Converted to progress so the clamp applies. With a 0.5 s duration, 0.25 s gives
            // progress 0.5, and 0.8 s clamps to the full 0.5 s.
            SetPitchToProgress(elapsedPitchTime / PitchDuration);
        }

        /// <summary>
        /// Specify the progress of the pitch through the air, from 0.0f (pitcher) - 1.0f (batter). For example, 0.5f is half way.
        //  This will be clamped to the appropriate range.
        /// </summary>
        /// <param name="progress"></param>
        public void SetPitchToProgress(float progress)
        {
            // With duration 0.5, progress 1.4 stores 0.5 and progress -0.2 stores 0.
            m_elapsedPitchTime = Clamp(progress, 0.0f, 1.0f) * PitchDuration;
        }
    }
}
