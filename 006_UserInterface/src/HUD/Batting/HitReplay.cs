using System;
using Game;
#if MODULE_ENGINE_PRESENT
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Math = Ixtarex.Engine.Math;
#endif
namespace UserInterface.HUD.Batting
{
	public partial class HitReplay : MovieClip
	{
		public HitReplayElement batHit;
		public HitReplayElement ballHit;
		public HitReplayElement batOptimal;
		public HitReplayElement ballOptimal;

		public void SetData(HitReplayData data)
		{
			if (data.BattingOptimalCoords.HasValue)
				batOptimal.SetData(data.BattingOptimalCoords.Value.coords, data.BattingOptimalCoords.Value.curveRotation);
			else
				batOptimal.SetData(new Coord(-6000, -4000));

			if (data.BattingHitCoords.HasValue)
				batHit.SetData(data.BattingHitCoords.Value.coords, data.BattingHitCoords.Value.curveRotation);
			else
				batHit.SetData(new Coord(-6000, -4000));

			if (data.BallHitCoords.HasValue)
				ballHit.SetData(data.BallHitCoords.Value);
			else
				ballHit.SetData(new Coord(-6000, -4000));

			if (data.BallOptimalCoords.HasValue)
				ballOptimal.SetData(data.BallOptimalCoords.Value);
			else
				ballOptimal.SetData(new Coord(-6000, -4000));

		}

		private const string BAT_HIT_FRAME = "bat_hit_frame";
		private const string BALL_HIT_FRAME = "bat_hit_frame";
		private const string BAT_OPTIMAL_FRAME = "bat_optimal_frame";
		private const string BALL_OPTIMAL_FRAME = "ball_optimal_frame";

		public void Show()
		{
			SetVisibility(true);
		}

		public void Hide()
		{
			SetVisibility(false);
		}

	}
}
