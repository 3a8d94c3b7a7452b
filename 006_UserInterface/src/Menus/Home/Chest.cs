/*
 * Shows one chest slot on the home screen, plays its animations through the main bridge and counts
 * down its unlock time. SetData stores the chest data, sets which sub-clips are visible for the
 * state and, once a bridge is known, requests the matching chest animation. Setting Enabled to
 * true fetches that bridge and hooks UpdateRemainingTime to the ticker, so SetData called before
 * enabling plays no animation. An UNLOCKED_AND_UNASSIGNED chest runs two chained timers, first the
 * move to the dock and then the docked animation, after which delivery is confirmed and the state
 * becomes NEW.
 */
using System;
using System.Diagnostics;
using SharedComponents;
using Ixtarex.Casper.Text;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.UI.Animation;
using DBMeta;
using BridgeTypes;
using static UserInterface.AudioTypes;
using Strings;
using Ixtarex.Engine.UI.Bridge;
using Ixtarex.Casper.Bridge;
using SharedComponents.UserInterface;

// ReSharper disable once CheckNamespace
namespace UserInterface.Menus.Home
{
	public class Chest : MovieClip
	{
		public MovieClip background;
		public MovieClip newIndicator;
		public UnlockInfo unlockInfo;
		public LockInfo lockInfo;
		public Textfield ready;

		public ChestData Data
		{
			get
			{
				// Stamps the current slot Index into the data on every read, so callers see the
				// index even if it changed after SetData.
				_data.index = Index;
				return _data;
			}
		}

		public HomeObject HomeObject { get; set; }

		public int Index { get; set; }

		public bool Enabled
		{
			get => _enabled;
			set
			{
				if (_enabled != value)
				{
					_enabled = value;

					if (_enabled)
					{
						_bridge = BridgeExtension.GetBridge<MainBridgeComponent>(this);
						Ticker.Instance.Tick += UpdateRemainingTime;
					}
					else
					{
						// Killing the timers stops a pending dock or delivery step from running
						// while disabled. The stopwatch keeps running, so the countdown goes on from
						// the real time elapsed once enabled again.
						ProgressTimer.KillTimersOf(this);
						Ticker.Instance.Tick -= UpdateRemainingTime;
					}
				}
			}
		}

		public override float Width => background.Width;
		public override float Height => background.Height;

		private uint _runningTime;
		private readonly TextBox _ready;

		private readonly Stopwatch _stopwatch;
		private MainBridgeComponent _bridge;
		private ChestData _data;
		private bool _enabled;

		public Chest()
		{
			Visible = false;
			_stopwatch = new Stopwatch();
			_ready = new TextBox(ready);

			MouseChildren = false;
			HitRect = new Rectangle(0, 0, background.Width, 150);
		}

		public void SetData(ChestData data)
		{
			_data = data;

			// _runningTime keeps the seconds left at this call, and the stopwatch measures the
			// real time since then; a time of 0 stops the countdown.
			if (_data.time != 0)
			{
				_runningTime = _data.time;
				_stopwatch.Restart();
			}
			else
				_stopwatch.Stop();

			SetTimer();

			// An UNLOCKED_AND_UNASSIGNED chest stays hidden here; its arrival is animated with
			// index -1 instead of this slot's index.
			Visible = _data.state != ChestState.EMPTY && _data.state != ChestState.UNLOCKED_AND_UNASSIGNED;
			newIndicator.Visible = _data.state == ChestState.NEW;
			lockInfo.Visible = _data.state == ChestState.LOCKED || _data.state == ChestState.NEW;
			unlockInfo.Visible = _data.state == ChestState.UNLOCKING;
			_ready.Visible = _data.state == ChestState.READY;

			if (_bridge != null)
			{
				switch (Data.state)
				{
					case ChestState.UNLOCKED_AND_UNASSIGNED:
						_bridge.RequestCharacterAnim(CharacterAnimation.NEWCHEST);
						_bridge.RequestMoneyBotAnim(MoneyBotAnimation.STATIC_NEW_CHEST);

						_bridge.PlaySound(SoundEffectStrings[SoundEffects.CHEST_MOVE]);
						var dockTimer = _bridge.RequestChestAnim(-1, ChestAnimation.MOVE_TO_DOCK);
						ProgressTimer.Start(dockTimer, DockChest, null, this);
						break;

					case ChestState.NEW:
						_bridge.RequestChestAnim(Index, ChestAnimation.NEW);
						break;

					case ChestState.LOCKED:
						_bridge.RequestChestAnim(Index, ChestAnimation.STATIC_LOCK);
						break;

					case ChestState.UNLOCKING:
						_bridge.RequestChestAnim(Index, ChestAnimation.STATIC_UNLOCK);
						break;

					case ChestState.READY:
						_bridge.RequestChestAnim(Index, ChestAnimation.STATIC_READY);
						break;

					case ChestState.EMPTY:
						// An EMPTY slot that still has an id plays the opening animation, and one
						// without an id shows as plainly empty.
						_bridge.RequestChestAnim(Index, _data.id != null ? ChestAnimation.OPEN : ChestAnimation.STATIC_EMPTY);
						break;
				}
			}
		}

		public void SetState(ChestState state)
		{
			// Keeps id, time and type and changes only the state; going through SetData restarts
			// the stopwatch when time is nonzero.
			SetData(new ChestData(_data.id, _data.time, state, _data.type));
		}

		private void DockChest(ProgressTimer timer, object param)
		{
			uint dockedTimer = _bridge.RequestChestAnim(Index, ChestAnimation.DOCKED);
			ProgressTimer.Start(dockedTimer, UpdateChestToDelivered, null, this);
		}

		private void UpdateChestToDelivered(ProgressTimer timer, object param)
		{
			// Delivery is confirmed before the state becomes NEW, so the NEW animation follows the
			// confirmation.
			_bridge.ConfirmChestDelivery(_data.id);
			SetState(ChestState.NEW);
		}

		private void UpdateRemainingTime(object sender, EventArgs e)
		{
			if (_data.state == ChestState.UNLOCKING)
			{
				uint newTime;
				// With _runningTime 90 and 30500 ms elapsed, 90000 > 30500 gives 90 - 30 = 60;
				// once 90000 ms have passed, the time becomes 0 and the chest turns READY.
				if (_runningTime * 1000 > _stopwatch.ElapsedMilliseconds)
				{
					newTime = (uint) (_runningTime - _stopwatch.ElapsedMilliseconds / 1000);
				}
				else
				{
					newTime = 0;
					_stopwatch.Stop();
					SetState(ChestState.READY);
				}

				// The text is only redrawn when the whole-second value changes, not on every tick.
				if (_data.time != newTime)
				{
					_data.time = newTime;
					SetTimer();
				}
			}
		}

		private void SetTimer()
		{
			// Only UNLOCKING writes to unlockInfo; every other state writes its time into
			// lockInfo.
			if (_data.state == ChestState.UNLOCKING)
				unlockInfo.timeBox.Text = Strings.GlobalStrings.FormatShortTime((int) _data.time);
			else
				lockInfo.timeBox.Text = Strings.GlobalStrings.FormatShortTime((int) _data.time);
		}
	}
}
