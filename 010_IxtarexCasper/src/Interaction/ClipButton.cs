/*
 * Plays the current skin clip one frame per timer tick, so a state change shows as an animation
 * rather than a jump. SetState stores the new state, jumps the skin to a start frame and restarts
 * timing. Being added to or removed from the stage attaches or detaches the tick handler, and
 * SetState reattaches it only while Stage is set.
 */
using System;
using System.Diagnostics;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Util;

namespace Ixtarex.Casper.Interaction
{
	public class ClipButton : Button
	{

		public event EventHandler StateAnimationEnd;
		public event EventHandler StateAnimationStart;
		
		private readonly uint _frameRate;

		private readonly Timer _timer;
		private readonly Stopwatch _stopWatch;

		private MovieClip _clipsContainer;

		private int _startFrame;
		private int _endFrame;
		private int _loopIndex;
		
		private uint _duration;
		private uint _start;
		
		private uint _customDuration;
		private uint _customStart;
		
		public ClipButton(uint frameRate = 60)
		{
			_frameRate = frameRate;
			
			// The interval is an integer division in milliseconds: the default 60 gives 16, and 30
			// gives 33. A frameRate of 0 throws DivideByZeroException.
			_timer = new Timer(1000 / _frameRate);
			_stopWatch = new Stopwatch();
		}

		public override string State
		{
			set
			{
				_state = value;
			}
		}

		/// <summary>
		/// The tick handler is detached before the skin is repositioned, so no NextFrame runs
		/// between the jump to start and Play.
		/// </summary>
		public void SetState(string value, uint duration = 0, uint start = 0)
		{
			_state = value;
			_loopIndex = -1;
			_customStart = start;
			_customDuration = duration;

			var skin = CurrentSkin();
			_timer.StopWatch(Update);
			skin.ForceGotoBussed(_customStart);
			skin.Play();
			if (Stage != null)
				_timer.UpdatePerDelta(Update);
			_timer.StartWatch();
		}

		protected MovieClip ClipsContainer
		{
			set
			{
				_clipsContainer = value;
			}
		}

		protected override void OnAddedToStage(object sender, EventArgs e)
		{
			base.OnAddedToStage(sender, e);

			_stopWatch.Reset();

			_timer.UpdatePerDelta(Update);
		}

		protected override void OnRemovedFromStage(object sender, EventArgs e)
		{
			base.OnRemovedFromStage(sender, e);
			
			_timer.StopWatch(Update);
		}

		private void Update(object sender, EventArgs e)
		{
			CurrentSkin().NextFrame();
		}
	}
}
