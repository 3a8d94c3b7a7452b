/*
 * The pitching step of a round: it reports Pitching and always moves on to Batting. Its pitch
 * timer, timeout, offensive AI, pitcher substitution and pitcher AI steps are all virtual.
 * Variants such as the first-time and home run derby states replace single steps and reuse the
 * rest.
 */
using System.Runtime.CompilerServices;
using Game;

namespace Game
{
	public class SimStatePitching : SimStateBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SimStatePitching(ActionSim sim, params SimActionHandler[] actionHandlers)
			: base(sim, actionHandlers)
		{
		}

		public override GameStateType StateType
		{
			get { return GameStateType.Pitching; }
		}

		public override GameStateType GetNextState()
		{
			return GameStateType.Batting;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnEnter(GameStateType previousState)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnExit()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Update(float dt)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnSimEventSent(GameEventMessage eventMessage)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void InitialiseAutoPitchTimer()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void CheckPitchTimeout(float dt)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void ClosePitchTimer()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void RunOffensiveTeamAI()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void ExecuteAIPitcherSubstitute(SharedObjectId substituteAthlete)
		{
		}

		/// <summary>
		/// C# takes a default argument from the type a call is made through, so RunPitcherAI() on a
		/// SimStatePitching reference passes false from here even if an override declares a
		/// different default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void RunPitcherAI(bool wasTimeout = false)
		{
		}
	}
}
