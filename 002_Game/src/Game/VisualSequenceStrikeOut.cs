/*
 * Strike-out sequence that ends only after three things have finished: the cinematic camera, the
 * batter's fade-out and the athlete animation. Each finish callback sets its own flag and then
 * calls the shared end check, so the last one to arrive ends the sequence. The base Update also
 * polls the same check every frame.
 */
using Game.Components.Model;
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Engine;
using Ixtarex.Sequences;
using Ixtarex.Util;
using Ixtarex.VSSFramework;
using SharedComponents;
using System;
using System.Collections.Generic;
using UserInterface;

namespace Game
{
    public class VisualSequenceStrikeOut : VisualSequenceSharedAnimationUIMessageCombo
    {
        protected CinematicCameraSystem m_cinematicCamera;
        protected bool m_isBatterFadeOutFinished = false;
        protected bool m_isCinematicFinished = false;

        public override VisualSequenceType SequenceType
        {
            get { return VisualSequenceType.StrikeOut; }
        }

        protected AthleteVisual Batter
        {
            // Setting Athlete already sets the animation flag from null. This line then sets the
            // fade flag the same way, so a null batter leaves only the cinematic flag to wait for.
            set
            { 
				this.Athlete = value;
				this.IsBatterFadeOutFinished = (value == null);
                this.AthleteAnimationFinished = (value == null);
            }
        }

        protected override bool CanEndSequence
        {
			get
            {
                return this.IsCinematicFinished
                    && this.IsBatterFadeOutFinished
                    && this.AthleteAnimationFinished;
            }
        }

        protected override List<AthleteVisual> AthletesInvolvedInSequence
        {
            get
            {
                List<AthleteVisual> athletes = new List<AthleteVisual>();
                // The athlete is added even when null, so the list always has exactly one entry.
                athletes.Add(this.Athlete);

                return athletes;
            }
        }

        protected bool IsBatterFadeOutFinished { get { return m_isBatterFadeOutFinished; } set { m_isBatterFadeOutFinished = value; } }

        protected bool IsCinematicFinished { get { return m_isCinematicFinished; } set { m_isCinematicFinished = value; } }

        public override void OnEnter(IGameState state)
        {
            // The base OnEnter sets playable playback speed to 0 until the sequence ends.
            base.OnEnter(state);
        }

        public override void OnExit(IGameState state)
        {
        }

		protected void OnCameraCinematicFinished(BaseCameraSystem cameraSystem)
        {
            // Cinematic finishes for any other result type are ignored and leave the flag false.
            if (m_matchController.PlayState.ResultType == GameResultType.Strikeout)
            {
                this.IsCinematicFinished = true;
                this.EndSequenceIfAllAnimationsFinished();
            }
        }

        protected void OnAthleteAnimationFinished()
        {
            this.AthleteAnimationFinished = true;
            this.EndSequenceIfAllAnimationsFinished();
        }

        protected void OnAthleteFadeOutAnimationFinished(object sender, EventArgs args)
        {
			this.IsBatterFadeOutFinished = true;
            this.EndSequenceIfAllAnimationsFinished();
        }
    }
}
