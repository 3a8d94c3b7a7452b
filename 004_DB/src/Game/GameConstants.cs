
/*
 * Shared compile-time constants for baseball rules, profile names, fly-catch limits, joystick
 * ranges, a reserved umpire team id, unit conversions and gravity. Being const, their values are
 * built into every caller when it is compiled.
 */
namespace Game
{
	public partial class GameConstants
	{
		public const	int							InvalidVersionNumber						= -1;
		public const 	int							MaxBaseRunners								= 4;
		/// <summary>
		/// This always equals MaxBaseRunners, so it is 4 whenever that is 4.
		/// </summary>
		public const 	int							BASES_ONLOAD_COUNT							= MaxBaseRunners;
		public const 	int							StartingInning								= 1;
		public const	int							BattingLineUpCount							= 9;
		public const	int							TeamSize									= 10;
		public const	int							MaxInningsRuns								= 9;
		public const 	int							GroundRuleDoubleBasesAdvanceCount 			= 2;
		public const 	string						AIDummyProfileName							= "aiProfile";
		public const	string						UmpireDummyProfileName						= "umpireProfile";
		public const	string						LocalDummyProfileName						= "localProfile";
		public const	string						EmptyString									= "";
		public const	float						MaxTimeUntilBallLandingForCalledFly			= 0.25f;
		public const	float						MaxCatcherBallSqOffsetForCalledFly			= 1.5f;
		public const	float						MaxCatcherBallSqOffsetForDiveCatching		= 2.5f;
		public const 	float						JoystickMinBounds							= -1f;
		public const 	float						JoystickMaxBounds							= 1f;
		public const 	float						JoyStickMidPoint							= 0.5f;
		/// <summary>
		/// The large positive value keeps it away from ordinary object ids and from the -1 used as
		/// an unset id.
		/// </summary>
		public const	SharedObjectId				UmpireTeamReservedObjectId					= (SharedObjectId)(+1000000);
		public const	string						DebugFloatStringFormatter					= "0.0000";
		/// <summary>
		/// Multiplying metres per second by this gives miles per hour, so 10 m/s becomes 22.37 mph.
		/// </summary>
		public const	float						MphConversion								= 2.237f;
		/// <summary>
		/// Multiplying metres per second by this gives kilometres per hour, so 10 m/s becomes 36
		/// km/h.
		/// </summary>
		public const	float 						KphConversion								= 3.6f;
		public const	float						MetersToFeetConversion						= 3.28084f;
		public const	float						Gravity										= 9.8f;
		/// <summary>
		/// This is Gravity squared (9.8 × 9.8 = 96.04), so it must change whenever Gravity changes.
		/// </summary>
		public const	float						GravitySquared								= 96.04f;
		private const int							MaxTrajectorySamplePoints					= 10;
		private const float							MaxTrajectoryBoundThreshold					= 0.01f;

	}
}
