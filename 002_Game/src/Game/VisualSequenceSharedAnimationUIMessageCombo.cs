/*
 * Holds two pieces. ReactionShotInfo is a serializable settings record whose properties can be set
 * from outside but read only inside the class. The abstract sequence pauses playable playback on
 * entry, and Update polls CanEndSequence every frame. Subclasses override CanEndSequence with more
 * conditions and set Athlete to reset the animation flag. Once the sequence ends, playback resumes
 * with imPlaying true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.VSS;
using Ixtarex.Engine;
using Ixtarex.Engine.Aspects;
using Ixtarex.Engine.InputManager;
using Ixtarex.Templates;
using Ixtarex.Util;
using SharedComponents;
using Jeeves.ClientLib;

using Color = Ixtarex.VSS.Color;
using CPoint = Ixtarex.VSS.CPoint;
using Point = Ixtarex.Casper.Point;

namespace Game
{
    [Serializable]
    public class ReactionShotInfo
    {
        private float m_visualStateEndTiming;
        private string m_templateFilename;
        private string m_momentName;
        private bool m_useFirstActorAsPosition;
        private bool m_doesPauseVisualState;
        private bool m_setTimeOnCompletion;
        private bool m_useCustomTransform;
        private GameUIStateType m_uiState;
        private Dictionary<string, object> m_customProperties;

        /// <summary>
        /// Marked to be enabled only when UseCustomTransform is set.
        /// </summary>
        [EnabledIf("UseCustomTransform")]
        public Vector3 Position { set; private get; }
        public Vector3 FacingDirection { set; private get; }
        /// <summary>
        /// Hidden from property browsers.
        /// </summary>
        [Browsable(false)]
        public float VisualStateEndTiming { private get { return m_visualStateEndTiming; } set { m_visualStateEndTiming = value; } }
        /// <summary>
        /// Must name an existing file that matches *.tx.
        /// </summary>
        [FileName("Template", "*.tx", MustExist = true)]
        public string TemplateFilename { private get { return m_templateFilename; } set { m_templateFilename = value; } }
        public string MomentName { private get { return m_momentName; } set { m_momentName = value; } }
        public bool UseFirstActorAsPosition { private get { return m_useFirstActorAsPosition; } set { m_useFirstActorAsPosition = value; } }
        public bool DoesPauseVisualState { private get { return m_doesPauseVisualState; } set { m_doesPauseVisualState = value; } }
        public bool SetTimeOnCompletion { private get { return m_setTimeOnCompletion; } set { m_setTimeOnCompletion = value; } }
        public bool UseCustomTransform { private get { return m_useCustomTransform; } set { m_useCustomTransform = value; } }
        public GameUIStateType UIState { private get { return m_uiState; } set { m_uiState = value; } }
        public Dictionary<string, object> CustomProperties { private get { return m_customProperties; } set { m_customProperties = value; } }
    }

    public abstract class VisualSequenceSharedAnimationUIMessageCombo : VisualSequence
    {
        AthleteVisual m_athlete;
        /// <summary>
        /// Starts false, so a sequence that never assigns Athlete cannot end through the base
        /// CanEndSequence.
        /// </summary>
        bool m_athleteAnimationFinished = false;

        protected virtual bool CanEndSequence
        {
            get
            {
                return this.AthleteAnimationFinished;
            }
        }

        protected AthleteVisual Athlete
        {
            get
            {
                return m_athlete;
            }
            // Setting null counts as finished, so a sequence with no athlete can end at once. Any
            // non-null athlete restarts the wait.
            set
            {
                m_athlete = value;
                this.AthleteAnimationFinished = (m_athlete == null);
            }
        }

        protected AnimationControllerComponent Animator
        {
            get
            {
                // Reads through m_athlete with no null check, so Athlete must be set before this
                // is used.
                return m_athlete.GameObject.GetAspect<AnimateableAspect>().AnimationController;
            }
        }

        protected bool AthleteAnimationFinished { get { return m_athleteAnimationFinished; } set { m_athleteAnimationFinished = value; } }

        public override void OnEnter(IGameState state)
        {
            // Speed 0 holds the playable while the sequence runs;
            // EndSequenceIfAllAnimationsFinished resumes it.
            m_matchController.SetPlayablePlaybackSpeed(0);
        }

        public override void Update(IGameState state, float dt)
        {
            this.EndSequenceIfAllAnimationsFinished();
        }

        protected void EndSequenceIfAllAnimationsFinished()
        {
            if (this.CanEndSequence)
            {
                // EndSequence runs first, then playback resumes.
                this.EndSequence();
                m_matchController.SetPlayablePlaybackSpeed(imPlaying: true);
            }
        }
    }
}
