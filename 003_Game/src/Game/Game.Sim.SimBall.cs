/*
 * Declares the simulated ball, a SimObject subclass holding its ball and field configuration,
 * pitch flight controller, data state and flight flags such as fly ball, foul, home run and held.
 * Motion is handled by public methods to launch, simulate, stop, clip and clear it, together with
 * private helpers that sample a trajectory and reflect the ball off a surface of a given
 * ReflectType.
 */
namespace Game
{
	using Ixtarex.Engine;
	using Newtonsoft.Json;
	using System.Runtime.CompilerServices;

	public class SimBall : SimObject
	{
		#region ENUMS

		/// <summary>
		/// Values default to 0, 1 and 2 in declaration order; Reflect receives one to say which
		/// surface was struck.
		/// </summary>
		public enum ReflectType
		{
			Ground,
			Wall,
			FoulPole
		}

		#endregion

		#region PRIVATE FIELDS

		/// <summary>
		/// These fields are separate from the same-typed BallConfig, ActionTarget, FieldConfig and
		/// PitchFlightController properties, which have their own storage.
		/// </summary>
		private BallConfig m_ballConfig;
		private BallTarget m_ballTarget;
		private FieldConfig m_fieldConfig;
		private PitchFlightController m_pitchFlightController;
		private SimAthlete m_intendedReceiver;

		#endregion

		#region PUBLIC PROPERTIES

		/// <summary>
		/// Properties with a protected setter can be assigned only by SimBall and its subclasses.
		/// </summary>
		public BallConfig BallConfig { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
		/// <summary>
		/// Named ActionTarget like SimAthlete's property, but typed BallTarget rather than
		/// SoaxAi.ActionTarget.
		/// </summary>
		public BallTarget ActionTarget { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
		public FieldConfig FieldConfig { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public PitchFlightController PitchFlightController { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
		/// <summary>
		/// Write-only like CurrentOwner: the value can be set but not read back through the
		/// property.
		/// </summary>
		public SimAthlete IntendedReceiver { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		public GameEventTrigger GameEventTrigger { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
		public BallDataState DataState { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] protected set; }
		public float CurrentHeightAboveGround { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// Browsable(false) hides this property and CurrentOwner from property grids and designers
		/// that honour System.ComponentModel attributes. It does not limit access from code.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public BallClass CurrentClass { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		[System.ComponentModel.Browsable(false)]
		public SimAthlete CurrentOwner { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		public bool IsHeld { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public bool IsFlyBall { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public bool IsHomeRun { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public bool IsFoul { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public bool IsBeingPitched { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public float Radius { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		#endregion

		#region PUBLIC METHODS

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SimBall()
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ApplyDataState(BallDataState dataState)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Build(BallConfig ballConfig)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Init(ActionSim sim, SharedObjectId id)
		{ }

		/// <summary>
		/// Takes a Database and a FieldConfig directly, unlike Init, which takes the ActionSim and
		/// an id.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InitTestBall(DB.Database database, FieldConfig fieldConfig)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LaunchBallFromHit(Vector3 position, Vector3 velocity)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ClearBallMotion()
		{ }

		/// <summary>
		/// SimulateMotion's inputs (position, velocity, start time, BallClass) match those of
		/// SampleCurrentTrajectory. Reflect adds a surface normal, a contact location and a
		/// ReflectType.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SimulateMotion(float fromTime, Vector3 initialPosition, Vector3 initialVelocity, BallClass initialClass)
		{ }

		/// <summary>
		/// The owner defaults to null, so a ball can be stopped without assigning one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void StopMotionAt(float time, BallClass stoppedClass, SimAthlete owner = null)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ClipMotionPoints(float time)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SampleCurrentTrajectory(Vector3 initialPosition, Vector3 initialVelocity, float accumulatedTime, BallClass ballClass)
		{ }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Reflect(Vector3 velocity, Vector3 normal, Vector3 location, float accumulatedTime, ReflectType reflectType)
		{ }

		#endregion
	}
}
