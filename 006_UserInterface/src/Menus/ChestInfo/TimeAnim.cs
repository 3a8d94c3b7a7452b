/*
 * Shows a chest's unlock countdown. SetTime chooses the title and time text from the chest's
 * state, and for a running chest it restarts a stopwatch from the chest's stored seconds. While
 * Enabled, each ticker tick recomputes the remaining seconds, writes them back into the shared
 * chest data, and redraws the time text. When the time runs out, the chest is marked Ready and
 * CountDownComplete fires.
 */
using System;
using System.Diagnostics;
using BridgeTypes;
using DBMeta;
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Animation;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Library.ActionManager;

namespace UserInterface.Menus.ChestInfo
{
	public class TimeAnim : MovieClip
	{
		public event Action CountDownComplete;
		public MovieClip timeTextHolder;

		MovieClip _unlockTitle;
		TimeTextBox _timeText;
		TextBox _unlockText;
		ChestData _data;
		uint _runningTime;
		readonly Stopwatch _stopwatch;
		bool _enabled;

		public TimeAnim()
		{
			_timeText = ((DisplayObjectContainer)timeTextHolder).GetChildByName("timeText") as TimeTextBox;
			_unlockTitle = ((DisplayObjectContainer)timeTextHolder).GetChildByName("unlockTitle") as MovieClip;
			_unlockText = new TextBox(((DisplayObjectContainer)_unlockTitle).GetChildByName("title") as Textfield, null);
			_stopwatch = new Stopwatch();
		}

		public bool Enabled
		{
			get { return _enabled; }
			set
			{
				if (_enabled == value)
					return;

				_enabled = value;

				if (_enabled)
				{
					// Enabling only hooks the tick handler. The stopwatch runs only after SetTime
					// has seen a Running chest with nonzero time.
					Ticker.Instance.Tick += UpdateRemainingTime;
				}
				else
				{
					_stopwatch.Stop();
					Ticker.Instance.Tick -= UpdateRemainingTime;
				}
			}
		}

		public void SetTime(int secs, ChestData chestData)
		{
			_data = chestData;

			switch (chestData.state)
			{
				case ChestState.Purchased:
				case ChestState.Queued:
				case ChestState.Animating:
					_timeText.Text = Strings.GlobalStrings.FormatShortTime(secs);
					_unlockText.Text = "UNLOCK TIME";
					break;
				case ChestState.Ready:
					_timeText.Text = Strings.GlobalStrings.FormatShortTime(0);
					_unlockText.Text = "READY TO UNLOCK";
					break;
				case ChestState.Running:
					_unlockText.Text = "WILL UNLOCK IN";
					// A stored time of zero stops the stopwatch and leaves _runningTime unchanged.
					if (chestData.time != 0)
					{
						_runningTime = chestData.time;
						_stopwatch.Restart();
					}
					else
					{
						_stopwatch.Stop();
					}

					break;
				default:
					break;
			}
		}

		void UpdateRemainingTime(object sender, EventArgs e)
		{
			if (_data.state == ChestState.Running)
			{
				var secs = 0u;

				// Division truncates to whole seconds. For example, with _runningTime 90 and 30500
				// ms elapsed, 30500/1000 is 30, so secs is 60.
				if (_stopwatch.ElapsedMilliseconds < _runningTime * 1000)
				{
					secs = (uint)(_runningTime - _stopwatch.ElapsedMilliseconds / 1000);
				}
				else
				{
					secs = 0u;
					_stopwatch.Stop();
					// Marking the chest Ready makes every later tick skip the countdown.
					_data.state = ChestState.Ready;
					CountDownComplete?.Invoke();
				}

				// The text is redrawn only when the whole-second value changes, so most ticks
				// change nothing.
				if (_data.time != secs)
				{
					_data.time = secs;
					SetTimer();
				}
			}
		}

		void SetTimer()
		{
			_timeText.Text = Strings.GlobalStrings.FormatShortTime((int)_data.time);
		}
	}
}
