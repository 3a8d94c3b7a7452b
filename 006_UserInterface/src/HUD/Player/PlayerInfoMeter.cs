/*
 * Drives a HUD meter with a value bar, a row of orb holders and up to ten upgrade slots. Setup
 * draws a resting state, SetValue moves the bar fill, and AddOrbs plays orbs one by one on a
 * shared timer. If Upgrade stored a higher level before the last queued orb plays, that final
 * CollectOrb tick starts the consume sequence: orbs rotate upright, fly to the new slot and
 * vanish. When every orb has arrived, FinishUpgrade widens the bar and applies the pending maximum
 * and value. IFastAccess maps numeric tokens to every field so they can be read or written without
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Animation.Easing;
using Ixtarex.Casper.Assets;
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.UI.Text;

namespace UserInterface.Hud.Player
{
	public class PlayerInfoMeter : MovieClip, IFastAccess
	{
		public MovieClip orb;
		public Textfield valueBox;
		public Textfield levelBox;
		public MovieClip icon;
		public MovieClip barAnimation;
		public MovieClip barFill;
		public MovieClip barBackground;

		/// <summary>
		/// Orb holders found among children orb1..orb10, in that order; missing names are skipped,
		/// so the count can be below ten.
		/// </summary>
		private List<MovieClip> _orbHolders;
		/// <summary>
		/// Always ten entries, one per upgrade1..upgrade10, holding null where a child is missing;
		/// index i is the slot for level i+1.
		/// </summary>
		private List<MovieClip> _upgrades;
		private TextBox _valueBox;
		private TextBox _levelBox;

		private float _barBackgroundX;
		private float _barFillX;
		/// <summary>
		/// Distance between the first two upgrade slots; the bar background and fill end shift by
		/// this much per upgrade level.
		/// </summary>
		private float _barUpgradeOffset;
		/// <summary>
		/// Is +1 when the first slot sits right of the origin, else -1, so the orb target offset
		/// points the same way the bar grows.
		/// </summary>
		private int _sign;

		/// <summary>
		/// Each orb holder's placement at construction, used to reset orbs after the consume tweens
		/// move and hide them.
		/// </summary>
		private Dictionary<MovieClip, ObjectTransform> _transforms;

		internal struct ObjectTransform
		{
			public float rotation;
			public float x;
			public float y;
			
			public ObjectTransform(DisplayObject obj)
			{
				rotation = obj.RotationZ;
				x = obj.X;
				y = obj.Y;
			}
		}
		
		private Timer _timer;
		private ObjectTransform _valueBoxPosition;

		/// <summary>
		/// Orbs still to be played by CollectOrb; a nonzero value also means CollectOrb is
		/// subscribed to the timer.
		/// </summary>
		private int _orbsToAdd;
		private int _orbsConsumed;
		/// <summary>
		/// Next orb holder to fill, wrapping modulo the holder count; holders below it are shown
		/// filled on reset.
		/// </summary>
		private int _orbIndex;

		private int _value;
		private int _maximum;
		private int _upgradeLevel;
		
		/// <summary>
		/// The _new fields hold the state Upgrade asked for, applied by FinishUpgrade once the orb
		/// animation ends.
		/// </summary>
		private int _newValue;
		private int _newMaximum;
		private int _newUpgradeLevel;

		private bool _upgrading;
		private bool _consuming;

		/// <summary>
		/// Reads orb, valueBox and the other public fields without assigning them, so they must
		/// already be set when this body runs.
		/// </summary>
		public PlayerInfoMeter()
		{
			_timer = new Timer(250);
			_maximum = 100;
			_newMaximum = 100;
			_transforms = new Dictionary<MovieClip, ObjectTransform>();
			
			MouseEnabled = MouseChildren = false;
			_valueBox = new TextBox(valueBox, new TextBox.Format { Align = TextFormatAlign.Left });
			_levelBox = new TextBox(levelBox);
			_valueBoxPosition = new ObjectTransform(_valueBox);
			orb.Visible = false;
			// Stopping at the end label makes each play of the bar animation run once; starting at
			// that label shows it finished.
			barAnimation.AddFrameScript("anim_end", movie => movie.Stop());
			barAnimation.GotoAndStop("anim_end");
			icon?.Stop();
			
			_orbHolders = new List<MovieClip>();
			for (var i = 1; i <= 10; i++)
			{
				var view = GetChildByName("orb" + i) as MovieClip;
				if (view == null)
				{
					continue;
				}
				
				view.Stop();
				view.AddFrameScript("anim_end", movie => movie.Stop());

				_transforms[view] = new ObjectTransform(view);
				
				_orbHolders.Add(view);
			}
			
			_upgrades = new List<MovieClip>();
			for (var i = 1; i <= 10; i++)
			{
				var bg = GetChildByName("upgrade" + i) as MovieClip;
				bg?.Stop();
				_upgrades.Add(bg);
			}
			// Reads _upgrades[0] and _upgrades[1], so upgrade1 and upgrade2 must exist.
			_sign = _upgrades[0].X > 0 ? 1 : -1;
			_barUpgradeOffset = _upgrades[1].X - _upgrades[0].X;

			_barBackgroundX = barBackground.X;
			_barFillX = barFill.X;
			
			_levelBox.Visible = false;
		}

		public void SetLevel(int value)
		{
			_levelBox.Text = value.ToString();
		}

		/// <summary>
		/// Places the fill end between _barFillX and the background's right edge for the current
		/// level. Example: _barFillX 0, background 200, offset 20, level 1, value 50, maximum 100
		/// gives 0 + 220 * 50 / 100 = 110. A value of -1 draws a full bar. During an upgrade the
		/// text value is shifted down by the coming maximum increase: new value 110, new maximum
		/// 120, old maximum 100 gives 90, clamped at 0.
		/// </summary>
		public void SetValue(int value)
		{
			if (_upgrading)
			{
				_newValue = value;
				_value = Math.Max(0, _newValue - _newMaximum + _maximum);
			}
			else
			{
				_value = value;
			}
			barFill.X = _barFillX + ((_barBackgroundX + _upgradeLevel * _barUpgradeOffset) - _barFillX) * (value > -1 ? value : _maximum) / _maximum;
			barAnimation.X = barFill.X;
			SetLanguage();
		}

		public void SetValue(int value, int percent)
		{
			if (_upgrading)
			{
				_newValue = value;
				_value = Math.Max(0, _newValue - _newMaximum + _maximum);
			}
			else
			{
				_value = value;
			}
			barFill.X = _barFillX + ((_barBackgroundX + _upgradeLevel * _barUpgradeOffset) - _barFillX) * (value > -1 ? value : _maximum) / _maximum;
			barAnimation.X = barFill.X;
			SetLanguage();
		}

		/// <summary>
		/// Shows "value/maximum", or only the maximum when the value is -1.
		/// </summary>
		public void SetLanguage()
		{
			_valueBox.Text = _value > -1 ? Strings.GlobalStrings.FormatFraction(_value, _maximum, false) : Strings.GlobalStrings.FormatNumber(_maximum);
		}

		/// <summary>
		/// Resets the meter to a resting state. KillTweensOf stops rotate and consume tweens, since
		/// they are started with this as owner. Slots at or above the level show frame 0; slots
		/// below it are hidden at frame 10. The first orbs count holders replay their fill
		/// animation and the rest sit at "init".
		/// </summary>
		public void Setup(int maximum, int level, int value, int orbs)
		{
			Tween.KillTweensOf(this);
			_maximum = maximum;
			_upgradeLevel = level;
			_newUpgradeLevel = level;
			_orbIndex = orbs;
			_upgrading = false;
			_consuming = false;
			
			orb.Visible = false;
			for (var i = 0; i < _upgrades.Count; i++)
			{
				_upgrades[i].Visible = i >= _upgradeLevel;
				_upgrades[i].GotoAndStop(_upgrades[i].Visible ? 0 : 10);
			}
			for (var i = 0; i < _orbHolders.Count; i++)
			{
				_orbHolders[i].Visible = true;
				_orbHolders[i].RotationZ = _transforms[_orbHolders[i]].rotation;
				_orbHolders[i].X = _transforms[_orbHolders[i]].x;
				_orbHolders[i].Y = _transforms[_orbHolders[i]].y;
				if (_orbIndex > i)
				{
					_orbHolders[i].GotoAndPlay("anim_start");
				}
				else
				{
					_orbHolders[i].GotoAndStop("init");
				}
			}

			barBackground.X = _barBackgroundX + _barUpgradeOffset * _upgradeLevel;
			// The text moves half as far per level as the bar background.
			_valueBox.X = _valueBoxPosition.x + _barUpgradeOffset * _upgradeLevel / 2;

			SetValue(value);
			barAnimation.GotoAndStop("anim_start");
		}

		/// <summary>
		/// Only records the pending state. Consumption starts from the last CollectOrb tick, so
		/// this must come before the last queued orb plays; a level above the slot count is
		/// ignored.
		/// </summary>
		public void Upgrade(int maximum, int level, int value)
		{
			if (level > _upgrades.Count)
			{
				return;
			}
			
			_upgrading = true;

			_newValue = value;
			_newMaximum = maximum;
			_newUpgradeLevel = level;
		}

		/// <summary>
		/// Queued orbs play 100 ms apart. The timer is hooked only when the queue was empty, so
		/// repeated calls during playback just lengthen the queue. While consuming, the index only
		/// advances (10 holders, index 8, add 4 gives 2) and FinishUpgrade draws those orbs.
		/// </summary>
		public void AddOrbs(int quantity)
		{
			if (!_consuming)
			{
				_orbsToAdd += quantity;

				if (_orbsToAdd == quantity)
				{
					_timer.Interval = 100;
					_timer.Tick += CollectOrb;
					_timer.Restart();
				}
			}
			else
			{
				_orbIndex = (_orbIndex + quantity) % _orbHolders.Count;
			}
		}

		public void SetIcon(string value)
		{
			icon?.GotoAndStop(value);
		}

		/// <summary>
		/// Fills one orb per tick and wraps the index. On the last queued orb it unhooks itself,
		/// and when an upgrade is pending it waits 250 ms before StartConsuming.
		/// </summary>
		private void CollectOrb(object sender, EventArgs eventArgs)
		{
			_orbHolders[_orbIndex].GotoAndPlay("anim_start");
			_orbIndex = (_orbIndex + 1) % _orbHolders.Count;
			_orbsToAdd--;
			if (_orbsToAdd > 0)
			{
				_timer.Restart();
			}
			else
			{
				_timer.Tick -= CollectOrb;
				_timer.Stop();

				if (_newUpgradeLevel > _upgradeLevel)
				{
					_consuming = true;
					_timer.Interval = 250;
					_timer.Tick += StartConsuming;
					_timer.Restart();
				}
			}
		}

		/// <summary>
		/// Runs once; orbs already upright (rotation under 0.1) fly at once, the others first
		/// rotate to 0 and then fly.
		/// </summary>
		private void StartConsuming(object sender, EventArgs eventArgs)
		{
			_timer.Tick -= StartConsuming;
			_timer.Stop();
			
			_orbsConsumed = 0;

			foreach (var x in _orbHolders)
			{
				if (Math.Abs(x.RotationZ) < 0.1f)
				{
					ConsumeOrb(x);
				}
				else
				{
					RotateOrb(x);
				}
			}
		}

		private void RotateOrb(MovieClip orbHolder)
		{
			var target = orbHolder;
			// The cast truncates before scaling: rotation -30.7 gives 30 * 4 = 120.
			var duration = (uint) Math.Abs(orbHolder.RotationZ) * 4;
			var args = new Tween.Args()
			{
				Ease = Linear.EaseNone,
				RotationZ = 0,
				OnComplete = ConsumeOrb
			};
			Tween.To(target, duration, args, this);
		}

		private void ConsumeOrb(Tween tween, object param)
		{
			ConsumeOrb(tween.Target);
		}
		
		/// <summary>
		/// Flies the orb to 20 units past slot _newUpgradeLevel-1 on the bar's growth side, hiding
		/// it at the end, so _newUpgradeLevel must be at least 1. Duration and delay are twice the
		/// distance travelled and twice the distance from the first holder's home x, so farther
		/// orbs start later.
		/// </summary>
		private void ConsumeOrb(DisplayObject orbHolder)
		{
			var x = _upgrades[_newUpgradeLevel - 1].X + 20 * _sign;
			var target = orbHolder;
			var duration = (uint) Math.Abs(x - orbHolder.X) * 2;
			var args = new Tween.Args
			{
				Delay = (uint) Math.Abs(orbHolder.X - _transforms[_orbHolders[0]].x) * 2,
				Ease = Linear.EaseNone,
				OnComplete = OrbConsumed,
				Visible = false,
				X = x
			};
			Tween.To(target, duration, args, this);
		}

		/// <summary>
		/// Each arrival advances every new slot to the frame equal to the arrival count;
		/// FinishUpgrade runs only when the count equals the holder count, so every holder must
		/// complete its tween.
		/// </summary>
		private void OrbConsumed(Tween tween, object param)
		{
			_orbsConsumed++;
			for (var i = _upgradeLevel; i < _newUpgradeLevel; ++i)
			{
				_upgrades[i].GotoAndStop(_orbsConsumed);
			}
			
			if (_orbsConsumed == _orbHolders.Count)
			{
				FinishUpgrade();	
			}
		}

		/// <summary>
		/// Hides the filled slots, restores orbs as Setup does, commits the pending level and
		/// maximum, then calls SetValue with _upgrading cleared so the raw new value is shown and
		/// the bar animation replays.
		/// </summary>
		private void FinishUpgrade()
		{
			for (var i = _upgradeLevel; i < _newUpgradeLevel; ++i)
			{
				_upgrades[i].Visible = false;
			}

			for (var i = 0; i < _orbHolders.Count; i++)
			{
				_orbHolders[i].Visible = true;
				_orbHolders[i].RotationZ = _transforms[_orbHolders[i]].rotation;
				_orbHolders[i].X = _transforms[_orbHolders[i]].x;
				_orbHolders[i].Y = _transforms[_orbHolders[i]].y;
				if (_orbIndex > i)
				{
					_orbHolders[i].GotoAndPlay("anim_start");
				}
				else
				{
					_orbHolders[i].GotoAndStop("init");
				}
			}

			_upgradeLevel = _newUpgradeLevel;
			_maximum = _newMaximum;
			_upgrading = false;
			_consuming = false;

			barBackground.X = _barBackgroundX + _barUpgradeOffset * _upgradeLevel;
			_valueBox.X = _valueBoxPosition.x + _barUpgradeOffset * _upgradeLevel / 2;
			
			SetValue(_newValue);
			barAnimation.GotoAndPlay("anim_start");
		}

		/// <summary>
		/// A nonzero level passes the request to the base class with level reduced by one; at level
		/// 0 tokens 0x1 to 0x1d each write one field, and any other token throws
		/// FastAccessException.
		/// </summary>
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			if (level != 0)
			{
				base.__n93c51a8a61f0a7dde6eca4fe(token, level - 1, value);
				return;
			}
			switch (token)
			{
				case 0x1:
					this.orb = (MovieClip) value;
					break;
				case 0x2:
					this.valueBox = (Textfield) value;
					break;
				case 0x3:
					this.levelBox = (Textfield) value;
					break;
				case 0x4:
					this.icon = (MovieClip) value;
					break;
				case 0x5:
					this.barAnimation = (MovieClip) value;
					break;
				case 0x6:
					this.barFill = (MovieClip) value;
					break;
				case 0x7:
					this.barBackground = (MovieClip) value;
					break;
				case 0x8:
					this._orbHolders = (List<MovieClip>) value;
					break;
				case 0x9:
					this._upgrades = (List<MovieClip>) value;
					break;
				case 0xa:
					this._valueBox = (TextBox) value;
					break;
				case 0xb:
					this._levelBox = (TextBox) value;
					break;
				case 0xc:
					this._barBackgroundX = (float) value;
					break;
				case 0xd:
					this._barFillX = (float) value;
					break;
				case 0xe:
					this._barUpgradeOffset = (float) value;
					break;
				case 0xf:
					this._sign = (int) value;
					break;
				case 0x10:
					this._transforms = (Dictionary<MovieClip, ObjectTransform>) value;
					break;
				case 0x11:
					this._timer = (Timer) value;
					break;
				case 0x12:
					this._valueBoxPosition = (ObjectTransform) value;
					break;
				case 0x13:
					this._orbsToAdd = (int) value;
					break;
				case 0x14:
					this._orbsConsumed = (int) value;
					break;
				case 0x15:
					this._orbIndex = (int) value;
					break;
				case 0x16:
					this._value = (int) value;
					break;
				case 0x17:
					this._maximum = (int) value;
					break;
				case 0x18:
					this._upgradeLevel = (int) value;
					break;
				case 0x19:
					this._newValue = (int) value;
					break;
				case 0x1a:
					this._newMaximum = (int) value;
					break;
				case 0x1b:
					this._newUpgradeLevel = (int) value;
					break;
				case 0x1c:
					this._upgrading = (bool) value;
					break;
				case 0x1d:
					this._consuming = (bool) value;
					break;

				default:
					throw new FastAccessException(token);
			}
			
		}

		/// <summary>
		/// Reads the same token layout as SetFastValue, with the same delegation to the base class
		/// and the same exception for unknown tokens.
		/// </summary>
		object IFastAccess.GetFastValue(int token, int level)
		{
			object result;
			
			if (level != 0)
			{
				result = base.__n7e112281d370f3d69a0cd4d1(token, level - 1);
				return result;
			}
			switch (token)
			{
				case 0x1:
					result = orb;
					break;
				case 0x2:
					result = valueBox;
					break;
				case 0x3:
					result = levelBox;
					break;
				case 0x4:
					result = icon;
					break;
				case 0x5:
					result = barAnimation;
					break;
				case 0x6:
					result = barFill;
					break;
				case 0x7:
					result = barBackground;
					break;
				case 0x8:
					result = _orbHolders;
					break;
				case 0x9:
					result = _upgrades;
					break;
				case 0xa:
					result = _valueBox;
					break;
				case 0xb:
					result = _levelBox;
					break;
				case 0xc:
					result = _barBackgroundX;
					break;
				case 0xd:
					result = _barFillX;
					break;
				case 0xe:
					result = _barUpgradeOffset;
					break;
				case 0xf:
					result = _sign;
					break;
				case 0x10:
					result = _transforms;
					break;
				case 0x11:
					result = _timer;
					break;
				case 0x12:
					result = _valueBoxPosition;
					break;
				case 0x13:
					result = _orbsToAdd;
					break;
				case 0x14:
					result = _orbsConsumed;
					break;
				case 0x15:
					result = _orbIndex;
					break;
				case 0x16:
					result = _value;
					break;
				case 0x17:
					result = _maximum;
					break;
				case 0x18:
					result = _upgradeLevel;
					break;
				case 0x19:
					result = _newValue;
					break;
				case 0x1a:
					result = _newMaximum;
					break;
				case 0x1b:
					result = _newUpgradeLevel;
					break;
				case 0x1c:
					result = _upgrading;
					break;
				case 0x1d:
					result = _consuming;
					break;

				default:
					throw new FastAccessException(token);
			}
			
			return result;
		}

		/// <summary>
		/// Built on first use by mh; maps each field's type-qualified name to its token.
		/// </summary>
		private static Dictionary<FastTokenKey, int> __FastAccessMap;
		
		/// <summary>
		/// Synchronized on a static method locks the type, so the lazy map build cannot run twice
		/// at once. A name found here returns its token with the level in the high byte ("orb" at
		/// level 2 gives 0x02000001); otherwise the lookup goes to MovieClip with level plus one.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected static int mh(FastTokenKey fastTokenKey, int level)
		{
			if (__FastAccessMap == null)
				__FastAccessMap = new Dictionary<FastTokenKey, int>(29)
				{
					 {new FastTokenKey("[UserInterface.dll]UserInterface.Hud.Player.PlayerInfoMeter", "orb"), 0x1} ,
					 {new FastTokenKey("[UserInterface.dll]UserInterface.Hud.Player.PlayerInfoMeter", "valueBox"), 0x2} ,
					 {new FastTokenKey("[UserInterface.dll]UserInterface.Hud.Player.PlayerInfoMeter", "levelBox"), 0x3} ,
					 {new FastTokenKey("[UserInterface.dll]UserInterface.Hud.Player.PlayerInfoMeter", "icon"), 0x4} ,
					 {new FastTokenKey("[UserInterface.dll]UserInterface.Hud.Player.PlayerInfoMeter", "barAnimation"), 0x5} ,
					 {new FastTokenKey("[UserInterface.dll]UserInterface.Hud.Player.PlayerInfoMeter", "barFill"), 0x6} ,
					 {new FastTokenKey("[UserInterface.dll]UserInterface.Hud.Player.PlayerInfoMeter", "barBackground"), 0x7} ,
					 {new FastTokenKey("[UserInterface.dll]UserInterface.Hud.Player.PlayerInfoMeter", "_orbHolders"), 0x8} ,
					 {new FastTokenKey("[UserInterface.dll]UserInterface.Hud.Player.PlayerInfoMeter", "_upgrades"), 0x9} ,
					 {new FastTokenKey("[UserInterface.dll]UserInterface.Hud.Player.PlayerInfoMeter", "_valueBox"), 0xa} ,
					 {new FastTokenKey("[UserInterface.dll]UserInterface.Hud.Player.PlayerInfoMeter", "_levelBox"), 0xb} ,
					 {new FastTokenKey("[UserInterface.dll]UserInterface.Hud.Player.PlayerInfoMeter", "_barBackgroundX"), 0xc} ,
					 {new FastTokenKey("[UserInterface.dll]UserInterface.Hud.Player.PlayerInfoMeter", "_barFillX"), 0xd} ,
					 {new FastTokenKey("[UserInterface.dll]UserInterface.Hud.Player.PlayerInfoMeter", "_barUpgradeOffset"), 0xe} ,
					 {new FastTokenKey("[UserInterface.dll]UserInterface.Hud.Player.PlayerInfoMeter", "_sign"), 0xf} ,
					 {new FastTokenKey("[UserInterface.dll]UserInterface.Hud.Player.PlayerInfoMeter", "_transforms"), 0x10} ,
					 {new FastTokenKey("[UserInterface.dll]UserInterface.Hud.Player.PlayerInfoMeter", "_timer"), 0x11} ,
					 {new FastTokenKey("[UserInterface.dll]UserInterface.Hud.Player.PlayerInfoMeter", "_valueBoxPosition"), 0x12} ,
					 {new FastTokenKey("[UserInterface.dll]UserInterface.Hud.Player.PlayerInfoMeter", "_orbsToAdd"), 0x13} ,
					 {new FastTokenKey("[UserInterface.dll]UserInterface.Hud.Player.PlayerInfoMeter", "_orbsConsumed"), 0x14} ,
					 {new FastTokenKey("[UserInterface.dll]UserInterface.Hud.Player.PlayerInfoMeter", "_orbIndex"), 0x15} ,
					 {new FastTokenKey("[UserInterface.dll]UserInterface.Hud.Player.PlayerInfoMeter", "_value"), 0x16} ,
					 {new FastTokenKey("[UserInterface.dll]UserInterface.Hud.Player.PlayerInfoMeter", "_maximum"), 0x17} ,
					 {new FastTokenKey("[UserInterface.dll]UserInterface.Hud.Player.PlayerInfoMeter", "_upgradeLevel"), 0x18} ,
					 {new FastTokenKey("[UserInterface.dll]UserInterface.Hud.Player.PlayerInfoMeter", "_newValue"), 0x19} ,
					 {new FastTokenKey("[UserInterface.dll]UserInterface.Hud.Player.PlayerInfoMeter", "_newMaximum"), 0x1a} ,
					 {new FastTokenKey("[UserInterface.dll]UserInterface.Hud.Player.PlayerInfoMeter", "_newUpgradeLevel"), 0x1b} ,
					 {new FastTokenKey("[UserInterface.dll]UserInterface.Hud.Player.PlayerInfoMeter", "_upgrading"), 0x1c} ,
					 {new FastTokenKey("[UserInterface.dll]UserInterface.Hud.Player.PlayerInfoMeter", "_consuming"), 0x1d} 
				};
			
			int value;
			if (__FastAccessMap.TryGetValue(fastTokenKey, out value))
				value |= level << 24;
			else
				value = MovieClip.__ne3d4c169e652bd281002979e(fastTokenKey, level+1);
			return value;
		}
		

	}
}
