/*
 * Gives moment configuration components a shared base, with editor-exposed settings for end
 * timing, transform placement, templates, UI state, audio and occurrence chance. The properties
 * are set-only and write backing fields. Each Category attribute groups a setting in the editor,
 * and the EnabledIf attributes tie some settings to others. The running chance starts from the
 * base chance in the constructor and grows through RaiseChanceOfOccurence. OnComplete and
 * OnConfigAddedToPossibleMoments are empty virtual hooks for subclasses.
 */
using Ixtarex.Engine;
using Ixtarex.Templates;
using Ixtarex.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Game
{
    /// <summary>
    /// KeepInHeadlessMode(false) marks this component as one that is not kept when running
    /// headless, since moments are visual presentation.
    /// </summary>
    [Component("Moment/MomentConfig")]
    [KeepInHeadlessMode(false)]
    public abstract class MomentConfig : Component
    {
        /// <summary>
        /// Offset ends the moment a set time after it starts, ExactTime ends it at a fixed time,
        /// and None sets no end time.
        /// </summary>
        public enum EndTimeMode
        {
            Offset,
            ExactTime,
            None
        }

        private EndTimeMode m_momentEndTimeMode;
        private float m_endOffsetTime;
        private float m_endExactTime;

        private bool m_bUsesAthleteSpecificAnimation;
        private bool m_bUseFirstActorAsPosition;
        private bool m_letMomentDecideTransform;
        private bool m_adjustPositionForMoundHeight;

        private List<MomentTemplate> m_lMomentTemplates = null;

        private bool m_doesPauseVisualState;
        private GameUIStateType m_UIState;

        /// <summary>
        /// m_baseChanceToOccur is the configured starting chance, while m_chanceToOccur is the live
        /// value that failures push upward.
        /// </summary>
        private float m_baseChanceToOccur;
        private float m_chanceToOccur;
        private int m_maxTimesOccurPerGame;
        private DB.NotificationId m_uiMessage;
        private AudioInfo m_audio;
        private float m_increaseChanceOnFaliure;
        private int m_numTimesOccured;
        /// <summary>
        /// Referred to by name from the EnabledIf attribute on LetMomentDecideTransform, so
        /// renaming it breaks that link.
        /// </summary>
        private bool NotUseFirstActorAsParent
        {
            get
            {
                return !m_bUseFirstActorAsPosition;
            }
        }

        [Category("End Timing")]
        public EndTimeMode MomentEndTimeMode
        {
            set
            {
                m_momentEndTimeMode = value;
            }
        }

        [Category("End Timing")]
        public float EndOffsetTime
        {
            set
            {
                m_endOffsetTime = value;
            }
        }

        [Category("End Timing")]
        public float EndExactTime
        {
            set
            {
                m_endExactTime = value;
            }
        }

        [Category("Type")]
        public bool UsesAthleteSpecificAnimation
        {
            set
            {
                m_bUsesAthleteSpecificAnimation = value;
            }
        }

        [Category("Transform")]
        public bool UseFirstActorAsPosition
        {
            set
            {
                m_bUseFirstActorAsPosition = value;
            }
        }

        /// <summary>
        /// Only editable when the first actor is not used as the position, because the two
        /// placement choices compete.
        /// </summary>
        [Category("Transform")]
        [EnabledIf("NotUseFirstActorAsParent")]
        public bool LetMomentDecideTransform
        {
            set
            {
                m_letMomentDecideTransform = value;
            }
        }

        /// <summary>
        /// Mound height adjustment only matters when the moment chooses its own transform, so it is
        /// enabled only alongside that option.
        /// </summary>
        [Category("Transform")]
        [EnabledIf("LetMomentDecideTransform")]
        public bool AdjustPositionForMoundHeight
        {
            set
            {
                m_adjustPositionForMoundHeight = value;
            }
        }

        [Category("General")]
        public List<MomentTemplate> MomentTemplates
        {
            set
            {
                m_lMomentTemplates = value;
            }
        }

        [Category("General")]
        public bool DoesPauseVisualState
        {
            set
            {
                m_doesPauseVisualState = value;
            }
        }

        [Category("General")]
        public GameUIStateType UIState
        {
            set
            {
                m_UIState = value;
            }
        }

        /// <summary>
        /// The Range(0, 1) attribute treats the chance as a probability between 0 and 1.
        /// </summary>
        [Category("Chance")]
        [Range(0, 1)]
        public float BaseChanceToOccur
        {
            set
            {
                m_baseChanceToOccur = value;
            }
        }

        /// <summary>
        /// Each failed attempt adds this amount to the live chance; for example, a base of 0.2 and
        /// an increase of 0.1 give 0.3 after one failure.
        /// </summary>
        [Category("Chance")]
        [Range(0, 1)]
        public float IncreaseChanceOnFailure
        {
            set
            {
                m_increaseChanceOnFaliure = value;
            }
        }

        /// <summary>
        /// TemplateIgnore and Browsable(false) keep this runtime value out of templates and the
        /// property grid, so only code sets it.
        /// </summary>
        [TemplateIgnore(true)]
        [Browsable(false)]
        public float ChanceToOccur
        {
            set
            {
                m_chanceToOccur = value;
            }
        }

        [Category("Chance")]
        public int MaxTimesOccurPerGame
        {
            set
            {
                m_maxTimesOccurPerGame = value;
            }
        }

        [Category("UI")]
        public DB.NotificationId UIMessage
        {
            set
            {
                m_uiMessage = value;
            }
        }

        [Category("Audio")]
        public AudioInfo Audio
        {
            set
            {
                m_audio = value;
            }
        }

        /// <summary>
        /// Lets subclasses overwrite the occurrence count that is tracked against
        /// MaxTimesOccurPerGame.
        /// </summary>
        protected int m_timesOccured
        {
            set
            {
                m_numTimesOccured = value;
            }
        }

        /// <summary>
        /// An empty hook called with the trigger once a moment finishes; subclasses override it to
        /// react.
        /// </summary>
        public virtual void OnComplete(ReactionShotTrigger trigger)
        {

        }

        /// <summary>
        /// An empty hook that lets a subclass inspect the moment and its manager when this config
        /// becomes a candidate.
        /// </summary>
        public virtual void OnConfigAddedToPossibleMoments(Moment moment, MomentsComponent manager)
        {

        }

        /// <summary>
        /// Adds without clamping, so repeated failures can push the live chance past 1; for
        /// example, 0.6 plus five steps of 0.1 gives 1.1.
        /// </summary>
        public void RaiseChanceOfOccurence()
        {
            m_chanceToOccur += m_increaseChanceOnFaliure;
        }

        /// <summary>
        /// Starts the live chance at the base chance as it stands when the constructor body runs.
        /// </summary>
        protected MomentConfig()
        {
            m_chanceToOccur = m_baseChanceToOccur;
        }
    }
}
