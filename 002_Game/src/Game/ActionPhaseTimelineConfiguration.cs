using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ixtarex.Engine;
using Ixtarex.Templates;
using Ixtarex.Util;
using SharedComponents;

namespace Game
{
	public class ActionPhaseTimelineConfiguration : Ixtarex.Engine.Component, Ixtarex.Aspects.IFastAccess
	{
		#region event configs

		#region simple event config

		/// <summary>
		/// The base class is abstract, so this empty subclass is the concrete type for animations
		/// that need only the base settings.
		/// </summary>
		public class SimpleAnimationEventConfig : AnimationEventConfigBase
		{
		}

		#endregion simple event config

		#region catch animation state

		public class CatchAnimationPartConfig : AnimationEventConfigBase
		{
			[Range(0, 1)]
			[Category("Catch Anim Props")]
			public float DelayBeforeSubsequentRotation { set; private get; }

			[Category("Catch Anim Props")]
			public bool AthleteIsMoving { set; private get; }
		}

		#endregion catch animation state

		#region run complete animation state

		/// <summary>
		/// Through SlideAnimationEventConfig and SequencedAnimationEventConfig, this also carries
		/// the length bounds, the middle and termination animations, and all base settings.
		/// </summary>
		public class RunCompleteAnimationEventConfig : SlideAnimationEventConfig
		{
			public float MinDistance { set; private get; }

			/// <summary>
			/// The types of runs that should trigger this animation
			/// </summary>
			public TriggerBetweenBases TriggerForRuns { set; private get; }

			/// <summary>
			/// Each member is a single bit, so one config can list several runs at once. For
			/// example, HomeToFirst | FirstToSecond is 2 | 64 = 66. The bits are not consecutive,
			/// so a new member must take a power of two that no other member uses. Otherwise two
			/// runs would share a bit and could no longer be told apart.
			/// </summary>
			[Flags]
			public enum TriggerBetweenBases
			{
				/// <summary>
				/// Zero selects no run, so testing this value against any run flag finds no match.
				/// </summary>
				None = 0,
				HomeToFirst = 1 << 1,
				FirstToFirst = 1 << 5,
				FirstToSecond = 1 << 6,
				SecondToSecond = 1 << 10,
				SecondToFirst = 1 << 9,
				HomeToThird = 1 << 3,
				ThirdToHome = 1 << 12,
				ThirdToSecond = 1 << 14,
				SecondToThird = 1 << 11,
				ThirdToThird = 1 << 15
			}
		}

		#endregion run complete animation state

		#region sequenced animation state

		/// <summary>
		/// MidAnim and TerminationAnimation reuse the simple config type, so each part of the
		/// sequence has its own timing, offsets and animator controller.
		/// </summary>
		public class SequencedAnimationEventConfig : AnimationEventConfigBase
		{
			[Range(0, 1)]
			[Category("Sequenced Anim Props")]
			public float CriticalTimePositioning { set; private get; }

			[Category("Middle Animation")]
			public SimpleAnimationEventConfig MidAnim { set; private get; }

			[Category("Termination Animation")]
			public SimpleAnimationEventConfig TerminationAnimation { set; private get; }
		}

		#endregion sequenced animation state

		#region slide animation state

		public class SlideAnimationEventConfig : SequencedAnimationEventConfig
		{
			[Category("Sequenced Anim Props")]
			public float MinLength { set; private get; }

			[Category("Sequenced Anim Props")]
			public float MaxLength { set; private get; }
		}

		#endregion slide animation state

		#region reflex catch animation state

		/// <summary>
		/// Inherits the sequenced parts. Height is the threshold that the Check flags compare
		/// against.
		/// </summary>
		public class ReflexCatchAnimationEventConfig : SequencedAnimationEventConfig
		{
			public CheckFlags Check { set; private get; }

			/// <summary>
			/// Height used for checking if the fielder is capable of this type of reflex catch
			/// </summary>
			public float Height { set; private get; }

			/// <summary>
			/// Both flags can be set together, giving the value 3. There is no zero member, so a
			/// config with neither flag holds 0, which has no name.
			/// </summary>
			[Flags]
			public enum CheckFlags
			{
				RequiresCatchBelowHeight = 1,
				RequiresCatchAboveHeight = 2,
			}
		}

		#endregion reflex catch animation state

		/// <summary>
		/// This is the basic properties of any animation event, with the exception of the no-length animation event
		/// NoLength animation events are those where the athlete simply needs to wait for the ball to get to it and then stop at that point
		/// </summary>
		[Serializable]
		public abstract class AnimationEventConfigBase
		{
			/// <summary>
			/// Getters on these config properties are private, so only code inside the declaring
			/// class can read them. Outside code can set them but not read them back.
			/// </summary>
			[Browsable(false)]
			public float LeadInTime { set; private get; }

			[Browsable(false)]
			public float LeadOutTime { set; private get; }

			[TemplateIgnore(true)]
			public float AnimationLength { set; private get; }

			[Range(0, 1)]
			[TemplateIgnore(true)]
			public float CriticalActionTiming { set; private get; }

			public AthleteVisual.StateType Animation { set; private get; }

			public GraphVariableController GraphVariableController { set; private get; }

			public TimelineModificationComponent TimelineModifier { set; private get; }

			public float BallPropInThrowingHandFromAnimProgress { set; private get; }

			/// <summary>
			/// Only controls editor visibility of the offset and angle fields below, through their
			/// VisibleIf attributes.
			/// </summary>
			[Category("Position Override")]
			public bool OverridesPositioning { set; private get; }

			public bool HasCriticalAngleAdjustment { get; private set; }
			public bool HasEntryAngle { get; private set; }
			public bool HasExitAngle { get; private set; }

			//if this animation has different positioning then preexisting logic for action phase timeline 
			//this offset will be used (along with the normal timing/position/etc)
			//*This is a TerrainSpace (XZ) offset*
			//(eg. Up would be +XZ and right would be -Z)
			[VisibleIf("OverridesPositioning")]
			[Category("Position Override")]
			public Vector3 CriticalOffset { set; private get; }

			/// <summary>
			/// The "OverridesPositioning" strings must match that property's name exactly. Renaming
			/// the property without updating them changes which offset and angle fields the editor
			/// shows.
			/// </summary>
			[VisibleIf("OverridesPositioning")]
			[Category("Position Override")]
			public Angle CriticalAngleAdjustment { set; private get; }

			[VisibleIf("OverridesPositioning")]
			[Category("Position Override")]
			public Vector3 EntryOffset { set; private get; }

			[VisibleIf("OverridesPositioning")]
			[Category("Position Override")]
			public Angle EntryAngle { set; private get; }

			[VisibleIf("OverridesPositioning")]
			[Category("Position Override")]
			public Vector3 ExitOffset { set; private get; }

			[VisibleIf("OverridesPositioning")]
			[Category("Position Override")]
			public Angle ExitAngle { set; private get; }
		}

		/// <summary>
		/// Implemented both by GraphVariableController and by ReflexCatchVariableController. The
		/// latter keeps another IGraphVariableController passed to its constructor.
		/// </summary>
		public interface IGraphVariableController
		{
			void SetAnimatorVariables(AnimationControllerComponent animator, float animProgress);
		}

		public abstract class GraphVariableController : Ixtarex.Engine.Component, IGraphVariableController, Ixtarex.Aspects.IFastAccess
		{
			/// <summary>
			/// Writes at most one animator variable per call. data is read before anything else, so
			/// it must not be null. A null Animator only logs a warning and leaves everything
			/// unset.
			/// </summary>
			protected void SetAnimatorVariable(AnimationControllerComponent Animator, Game.GraphVariableDataBase data, float animProgress)
			{
				if (Animator != null)
				{
					switch (data.VariableType)
					{
						// The variable named by data gets animProgress as its value unchanged, so
						// the graph sees whatever range the caller passes in.
						case GraphVariableType.AnimationNormalizedTime:
							Animator.SetVariable(data.VariableName, animProgress);
							break;
						// Any other variable type is ignored without a warning. A new
						// GraphVariableType has no effect here until it gets its own case.
						default:
							break;
					}
				}
				else
				{
					OutputChannel.Send(null, OutputChannel.Warning, "SetAnimatorVariables called on a unit that has no AnimControllerComponent");
				}
			}

			public abstract void SetAnimatorVariables(AnimationControllerComponent animator, float animProgress);

			[NoInline]
			void Ixtarex.Aspects.IFastAccess.SetFastValue(int token, int level, object value)
			{
			}
		}

		#endregion event configs

		#region variable controllers

		#region reflex catch controller

		public class ReflexCatchVariableController : IGraphVariableController
		{
			private IGraphVariableController graphVariableController;

			public ReflexCatchVariableController(Vector3 actionLookDir, IGraphVariableController graphVariableController)
			{
				this.graphVariableController = graphVariableController;
			}

			public void SetAnimatorVariables(AnimationControllerComponent animator, float animProgress)
			{
			}
		}

		#endregion reflex catch controller

		#endregion variable controllers

		#region TimelineModificationComponent

		/// <summary>
		/// Subclasses get the whole configuration, the athlete's timeline, the animation state and
		/// the match controller, so one modifier can adjust a timeline using any of these.
		/// </summary>
		public abstract class TimelineModificationComponent : Ixtarex.Engine.Component, Ixtarex.Aspects.IFastAccess
		{
			public abstract void ModifyTimeline(ActionPhaseTimelineConfiguration config, ActionPhaseTimeline.AthleteTimeline timeline,
			                                    ActionPhaseTimeline.AnimationStateInfo animState, SharedComponents.ClientMatchController matchController);

			[NoInline]
			void Ixtarex.Aspects.IFastAccess.SetFastValue(int token, int level, object value)
			{
			}
		}

		#endregion TimelineModificationComponent

		#region properties

		[Browsable(false)]
		public OnlineFastRandom Random { [NoInline] set { } }

		[Category("Common")]
		public float DefaultRotationRateWhileMoving { [NoInline] set { } }

		/// <summary>
		/// if a new point is sufficiently different (based on momentum after an impulse), then we will start a movement window at this specific default rate
		/// If they have a very high momentum then the "sufficiently different" angle will be much bigger (if this is met we are basically doing the same thing
		/// that can be achieved with a shuffle), but still they should carry some momentum
		/// </summary>
		[Category("Common")]
		public float ShuffleRotationRate { [NoInline] set { } }

		[Category("Common")]
		public float SlowestRotationRate { [NoInline] set { } }

		[Category("Common")]
		public float DefaultRotationRate { [NoInline] set { } }

		/// <summary>
		/// The duration of rest before the runners will look towards the ball
		/// </summary>
		[Category("Common")]
		public float IdleTimeNeededForBallFacing { [NoInline] set { } }

		/// <summary>
		/// The difference between the previous idle angle and the new angle needed before we call FaceTheBall on the athletes
		/// </summary>
		[Category("Common")]
		public Angle IdleAngleDiffNeededForBallFacing { [NoInline] set { } }

		/// <summary>
		/// The interval of time between checking the ball facing logic
		/// </summary>
		[Category("Common")]
		public float IdleBallFacingInterval { [NoInline] set { } }

		[Category("Runners")]
		public List<SimpleAnimationEventConfig> RunnerOutAnimations { [NoInline] set { } }

		[Category("Runners")]
		public List<RunCompleteAnimationEventConfig> RunnerRunCompleteAnimations { [NoInline] set { } }

		[Category("Runners")]
		public List<SlideAnimationEventConfig> RunnerSlideAnimations { [NoInline] set { } }

		[Category("Runners")]
		public List<SimpleAnimationEventConfig> RunnerRunScoredAnimations { [NoInline] set { } }

		[Category("Runners")]
		public List<SimpleAnimationEventConfig> BatterClearBoxAnimations { [NoInline] set { } }

		[Category("Runners")]
		public SimpleAnimationEventConfig BatDropAnimation { [NoInline] set { } }

		[Category("Runners")]
		public List<SimpleAnimationEventConfig> RunnerChangeDirectionAnimations { [NoInline] set { } }

		[Range(0, 8)]
		[Category("Runners")]
		public float BatterStartRunSpeed { [NoInline] set { } }

		[Category("Runners")]
		public float CloseCallStartTime { [NoInline] set { } }

		[Category("Runners")]
		public float CloseCallEndTime { [NoInline] set { } }

		[Category("Runners")]
		public float CloseCallDistance { [NoInline] set { } }

		[Category("Runners")]
		public float WaitTimeBeforeChoosingNewRunCurve { [NoInline] set { } }

		[Category("Runners")]
		public float RunnersSecondsOfRunToBlendWithStartPosition { [NoInline] set { } }

		[Category("Runners")]
		public float RunnersSecondsOfRunToBlendWithEndPosition { [NoInline] set { } }

		/// <summary>
		/// In a forced situation the batter will overshoot up to this amount to ensure they wont be tagged out when called safe while forced
		/// </summary>
		[Category("Runners")]
		public float FirstBaseOvershootDistance { [NoInline] set { } }

		[Category("Runners")]
		public float RunnerOutSpeed { [NoInline] set { } }

		[Category("Fielders")]
		public List<CatchAnimationPartConfig> FielderCatchInAnimations { [NoInline] set { } }

		[Category("Fielders")]
		public List<SimpleAnimationEventConfig> FielderCatchMidAnimations { [NoInline] set { } }

		[Category("Fielders")]
		public List<CatchAnimationPartConfig> FielderCatchOutAnimations { [NoInline] set { } }

		[Category("Fielders")]
		public List<SequencedAnimationEventConfig> FielderCatchOnBaseAnimations { [NoInline] set { } }

		[Category("Fielders")]
		public List<ReflexCatchAnimationEventConfig> FielderReflexCatchAnimations { [NoInline] set { } }

		[Category("Fielders")]
		public List<SimpleAnimationEventConfig> FielderThrowAnimations { [NoInline] set { } }

		[Category("Fielders")]
		public List<SimpleAnimationEventConfig> FielderTagOutAnimations { [NoInline] set { } }

		[Category("Fielders")]
		public List<SimpleAnimationEventConfig> FielderForceOutTagBaseAnimations { [NoInline] set { } }

		[Category("Fielders")]
		public float FielderMaxCatchWaitTime { [NoInline] set { } }

		[Category("Fielder")]
		public float FielderCatchInTime { [NoInline] set { } }

		[Category("Fielder")]
		public float FielderCatchOutTime { [NoInline] set { } }

		/// <summary>
		/// This angle will be interpolated between in a mat chance split and applied to the look direction when throwing. Useful for a shuffle pass.
		/// It is expected that for a left handed catcher this will be negated, similarly for right handed catchers
		/// to have the shuffle motion for player handling in bat fielders, we need to offset the throw slightly
		/// so that the angle of the throw isnt hard to the base we are throwing to
		/// </summary>
		[Category("Fielders")]
		public Angle ThrowAngleOffsetForTurnDirection { [NoInline] set { } }

		[Category("Catchers")]
		public List<SimpleAnimationEventConfig> CatcherStandAnimations { [NoInline] set { } }

		[Category("Umpires")]
		public List<SimpleAnimationEventConfig> UmpireSafeCallAnimations { [NoInline] set { } }

		[Category("Umpires")]
		public List<SimpleAnimationEventConfig> UmpireOutCallAnimations { [NoInline] set { } }

		[Category("Umpires")]
		public List<SimpleAnimationEventConfig> UmpireFoulCallAnimations { [NoInline] set { } }

		[Category("Coaches")]
		public List<SimpleAnimationEventConfig> CoachKeepRunningSignAnimations { [NoInline] set { } }

		[Category("Coaches")]
		public List<SimpleAnimationEventConfig> CoachStopRunningSignAnimations { [NoInline] set { } }

		[Category("Coaches")]
		public List<SimpleAnimationEventConfig> CoachIdleAnimations { [NoInline] set { } }

		[Browsable(false)]
		public Dictionary<string, GraphVariableType> GraphVariables { [NoInline] set { } }

		#endregion properties

		#region Fast Access

		[NoInline]
		void Ixtarex.Aspects.IFastAccess.SetFastValue(int token, int level, object value)
		{
		}

		#endregion Fast Access
	}
}
