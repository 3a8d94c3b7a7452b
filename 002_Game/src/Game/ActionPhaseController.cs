/*
 * Shapes Bezier curves for the action phase and holds timing settings for it. The setter-only
 * properties store a timeline, a state-time override with its two times, and a flag about ending
 * the run-bases phase, for other code to assign. The playback verbs and phase and movement hooks
 * have empty bodies. The one working path is AddSplinePoint: it appends a position to a curve and
 * then recomputes the control handles of every point except the last, based on each point's offset
 * to its successor.
 */
using System;

using Ixtarex.Engine;
using Ixtarex.Engine.Math;
using Ixtarex.Engine.Physics;
using Ixtarex.Engine.Time;
using Ixtarex.Sequences;
using Ixtarex.VSSFramework;
using SharedComponents.Component;
using UserInterface;
using UserInterface.Components;
using UserInterface.Core;
using Game.Sim;
using FairPlay;
using IxtarexCoreInterface;
using Newtonsoft.Json;
using Ixtarex.Engine.Camera;
using Game.TORBELIX.Camera;
using Engine.TORBELIX;
using SmartEnum;
using Ixtarex.Util;
using TORBELIX.Enums;
using TORBELIX.GameModes.ActionPhase;
using TORBELIX.Interfaces;
using TORBELIX.MatchManager.Managers;
using TORBELIX.Utils;

namespace Game
{
    [KeepInHeadlessMode(false)]
    [Component("Game/Animations/ActionPhaseController")]
    public class ActionPhaseController : Component
    {
        #region properties
        protected const string animationLinearBlend = "AnimationLinearBlend";

        public bool DontEndRunBasesPhase { set { dontEndRunBasesPhase = value; } }
        public bool OverrideStateTime { set { overrideStateTime = value; } }
		/// <summary>
		/// The Range attribute bounds this and ActionPhaseTimeLoopEnd to 0 to 20, and EnabledIf
		/// ties both to the OverrideStateTime property.
		/// </summary>
		[Range(0f,20f)]
		[EnabledIf("OverrideStateTime")]
		public float ActionPhaseTime { set { actionPhaseTime = value; } }
		[EnabledIf("OverrideStateTime")]
		[Range(0,20)]
		public float ActionPhaseTimeLoopEnd { set { actionPhaseTimeLoopEnd = value; } }

        [Verb]
        public void Play()
        {
        }

        [Verb]
        public void Pause()
        {
        }

        /// <summary>
        /// The setter is protected, so only this class and its subclasses can change the value.
        /// </summary>
        public float TimeofBatterMoveStart
        {
            get { return timeofBatterMoveStart; }
            protected set { timeofBatterMoveStart = value; }
        }

        public ActionPhaseTimeline TimeLine { set { timeLine = value; } }

        private bool dontEndRunBasesPhase;

        private bool overrideStateTime;

        private float timeofBatterMoveStart;

        private float actionPhaseTime;

        private float actionPhaseTimeLoopEnd;

        private ActionPhaseTimeline timeLine;
        #endregion

        #region GameLoop
        public void SetAnimationAtTime(AthleteVisual athleteVisual, float time)
        {
        }

        public void OnActionPhaseStart()
        {
        }

        public void OnActionPhaseExit() { }

        #endregion

        #region Spline Scripts
        public void OnBatterMovementStart(AthleteVisual batter, float timeOf)
        {
        }
        /// <summary>
        /// Rerunning SetSplineControlPoints after every append also fixes the previous last point,
        /// which gets its handles only once it has a successor.
        /// </summary>
        public void AddSplinePoint(BezierCurve curve, Ixtarex.Engine.Vector3 position)
        {
            curve.AppendPoint(position);
            SetSplineControlPoints(curve);
        }

        /// <summary>
        /// The following function is used to set all the curve control points to will make
        /// it a smooth sinusoidal curve
        /// </summary>
        /// <param name="curve">A reference to the Bezier curve.</param>
        void SetSplineControlPoints(BezierCurve curve)
        {
            if (curve == null)
                return;

            // Stops one short of the end because each point needs a successor, so a curve with
            // zero or one point is left unchanged.
            for (int i = 0; i < curve.PointsCount - 1; ++i)
            {

                BezierPoint point = curve.GetPoint(i);

                Ixtarex.Engine.Vector3 nextPointPosition = curve.GetPoint(i + 1).Position;
                // This is point i's own position, so the diffs below are the offset from point i
                // to point i+1.
                Ixtarex.Engine.Vector3 previousPointPosition = curve.GetPoint(i).Position;

                //Calculate torwards which direction the point must be faced.
                float diffX = nextPointPosition.X - previousPointPosition.X;
                float diffY = nextPointPosition.Y - previousPointPosition.Y;
                float diffZ = nextPointPosition.Z - previousPointPosition.Z;

                //Assign the control points to make a curve.
                point.ControlFirst = new Ixtarex.Engine.Vector3(point.Control.X, point.Position.Y + diffY, point.Position.Z);
                // The Y term works out to Position.Y plus (π/2)·diffY. For example, Position
                // (0,0,0), next point (2,4,0) and Control (1,0,0) give ControlFirst (1,4,0) and
                // Control (3, about 6.28, 0).
                point.Control = new Ixtarex.Engine.Vector3(point.Control.X + diffX, point.Position.Y + (float)Math.PI * 2 * diffY / 4, point.Control.Z + diffZ);

                //Save the current point.
                curve.DeletePoint(i);
                curve.InsertPoint(point);

            }
        }

        #endregion
    }
}
