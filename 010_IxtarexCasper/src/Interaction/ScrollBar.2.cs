/*
 * Turns touches on the bar or its knob into a value between Minimum and Maximum, optionally
 * snapped through AllowedRange. A press records the touch id and subscribes to stage move and end
 * events. Each move works out a knob destination and converts it to DestinationValue. Setting
 * NeedsUpdate hooks Update to the shared ticker, which eases the knob toward its destination and
 * raises Updated. On release the destination is recomputed from the snapped value, so the knob
 * settles there before Value is set and Completed fires.
 */
using System;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Animation;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Casper.Display;

namespace Ixtarex.Casper.Interaction
{
	public partial class ScrollBar : ProgressBar
	{
		public delegate void ScrollBarEventHandler(ScrollBar scrollBar);

		/// <summary>
		/// Each constructor fills only its own properties. Snap checks SnapPoints first, then
		/// Interval. A null MinValue or MaxValue falls back to the bar's Minimum or Maximum.
		/// </summary>
		public class Range
		{
			public float? MinValue { get; }
			public float? MaxValue { get; }
			public float Interval { get; }
			public float[] SnapPoints { get;  }

			public Range(float minValue, float maxValue, float interval=0f)
			{
				MinValue = minValue;
				MaxValue = maxValue;
				Interval = interval;
			}

			public Range(float[] snapPoints)
			{
				SnapPoints = snapPoints;
			}

			public Range(float interval)
			{
				Interval = interval;
			}
		}

		/// <summary>
		/// One ticker instance is shared, and each scroll bar adds its own Update to it only while
		/// it is animating.
		/// </summary>
		static readonly Ticker ticker = Ticker.Instance;
		readonly InteractiveObject _knob;

		/// <summary>
		/// Travel space for the knob's top-left corner in unscaled local units: the inner size
		/// minus the knob size.
		/// </summary>
		float _maxWidth;
		float _maxHeight;

		/// <summary>
		/// _touchPos and _knobPos are captured at press; OnMove adds the drag offset from _touchPos
		/// to _knobPos.
		/// </summary>
		Vector2 _touchPos;
		Vector2 _localPos;
		Vector2 _knobPos;
		Vector2 _knobDestination;
		int _touchId;

		float _knobWidth;
		float _knobHeight;

		bool _needsUpdate;

		/// <summary>
		/// Fraction of the remaining distance the knob covers on each tick; 0.5 corresponds to
		/// Resistance 1.
		/// </summary>
		float _resistanceFactor = 0.5f;

		public event ScrollBarEventHandler Updated;
		public event ScrollBarEventHandler Completed;
		public event ScrollBarEventHandler Started;

		public ScrollBar(Direction direction, Config config=null) : base(direction, config)
		{
			// A child named "knob" that is not an InteractiveObject is ignored, and an empty
			// Sprite is used instead, so the knob size stays 0 and the travel space equals the
			// full inner size.
			_knob = GetChildByName("knob") is InteractiveObject ? GetChildByName("knob") as InteractiveObject : null;
			if (_knob == null)
			{
				_knob = new Sprite();
			}
			else
			{
				_knobWidth = _knob.Width;
				_knobHeight = _knob.Height;
			}
		}

		public ScrollBar(Direction direction, DisplayObject fillBar = null, DisplayObject background = null, DisplayObject emptyBar = null, DisplayObject trendBar = null, InteractiveObject knob = null, Config config = null) : base(direction, fillBar, background, emptyBar, trendBar, config)
		{
			_knob = knob;
			if(_knob != null)
			{
				AddChild(_knob);
				_knobWidth = _knob.Width;
				_knobHeight = _knob.Height;
			}
			else
			{
				_knob = new Sprite();
			}

			AddedToStage += OnAddedToStage;
		}

		/// <summary>
		/// Lets the knob's layout size differ from its drawn size; Refresh then recomputes the
		/// travel space and the knob position.
		/// </summary>
		public void SetKnobVirtualSize(float width, float height){
			_knobWidth = width;
			_knobHeight = height;
			Refresh();
		}

		protected override void Refresh()
		{
			base.Refresh();

			// Example: Width 220 at ScaleX 1, margins of 10 and a knob 20 wide give _maxWidth 180.
			_maxWidth = Width / ScaleX - MarginLeft - MarginRight - _knobWidth;
			_maxHeight = Height / ScaleY - MarginTop - MarginBottom - _knobHeight;

			if (direction == Direction.Horizontal)
			{
				_knob.X = MarginLeft + Ratio * _maxWidth;
				// MarginTop plus half the spare height centres the knob on the cross axis.
				_knob.Y = MarginTop + (_maxHeight / 2);
			}
			else
			{
				_knob.X = MarginLeft + (_maxWidth / 2);
				_knob.Y = MarginTop + Ratio * _maxHeight;
			}
			
		}

		protected override void OnAddedToStage(object sender, EventArgs e)
		{
			base.OnAddedToStage(sender, e);

			TouchBegin += OnDown;
			// If one touch reaches both handlers, the Pressed guard in OnDown makes the second
			// call return early.
			_knob.TouchBegin += OnDown;
		}

		protected override void OnRemovedFromStage(object sender, EventArgs e)
		{
			base.OnRemovedFromStage(sender, e);

			// Releasing here drops the stage subscriptions and still raises Started and Completed.
			if(Pressed)
			{
				OnRelease();
			}

			TouchBegin -= OnDown;
			_knob.TouchBegin -= OnDown;
		}

		bool NeedsUpdate
		{
			get
			{
				return _needsUpdate;
			}
			set
			{
				// Only a change of value touches the ticker, so Update is never subscribed twice.
				if (_needsUpdate != value)
				{
					_needsUpdate = value;
					if (_needsUpdate)
					{
						ticker.Tick += Update;
					}
					else
					{
						ticker.Tick -= Update;
					}
				}
			}
		}

		void OnDown(object sender, TouchEventArgs e)
		{
			if (Pressed || !Enabled)
				return;

			_touchId = e.TouchID;
			Pressed = true;

			_localPos = GlobalToLocal(e.StagePos);

			_touchPos = _localPos;

			// Pressing the knob keeps it in place with no animation, though DestinationValue may
			// still be snapped.
			if(e.CurrentTarget == _knob)
			{
				if (direction == Direction.Horizontal)
				{
					SetHorizontalDestination(_knob.X);
				}
				else
				{
					SetVerticalDestination(_knob.Y);
				}
				
				_knobPos = _knobDestination;
				NeedsUpdate = false;
			}
			else
			{				
				if(direction == Direction.Horizontal)
				{					
					// A press on the track centres the knob under the touch, clamped to the travel
					// space. Example: local X 50, knob 20 and margin 10 give 40.
					SetHorizontalDestination(Math.Min(Math.Max((_localPos.X - (_knobWidth / 2)), MarginLeft), _maxWidth + MarginLeft));
					NeedsUpdate = Math.Abs(_knobDestination.X - _knob.X) > 0.01f;
				}
				else
				{
					SetVerticalDestination(Math.Min(Math.Max((_localPos.Y - (_knobHeight / 2)), MarginTop), _maxHeight + MarginTop));
					NeedsUpdate = Math.Abs(_knobDestination.Y - _knob.Y) > 0.01f;
				}

				// Later moves are measured from this unsnapped position.
				_knobPos = _knobDestination;

				if(NeedsUpdate)
				{
					// Calling Update here applies the first easing step at once instead of waiting
					// for a tick.
					Update();
				}
			}

			// Listening on the stage keeps the drag going after the touch leaves the bar.
			Stage.TouchEnd += OnRelease;
			Stage.TouchMove += OnMove;
		}

		void SetVerticalDestination(float y)
		{
			
			_knobDestination.Y = y;
			// Linear mapping from position to value. Example: Y 100, MarginTop 10, _maxHeight 180
			// and a range of 0 to 100 give 50. During a drag only the value is snapped, not the
			// knob.
			float value = ((_knobDestination.Y - MarginTop) / _maxHeight) * (Maximum - Minimum) + Minimum;
			DestinationValue = AllowedRange != null ? Snap(value) : value;
		}

		void SetHorizontalDestination(float x)
		{
			_knobDestination.X = x;
			float value = ((_knobDestination.X - MarginLeft) / _maxWidth) * (Maximum - Minimum) + Minimum;
			DestinationValue = AllowedRange != null ? Snap(value) : value;
		}

		float Snap(float value)
		{
			if(AllowedRange.SnapPoints?.Length > 0)
			{
				float closest = Math.Abs(value - AllowedRange.SnapPoints[0]);
				float retVal = AllowedRange.SnapPoints[0];

				// The strict comparison means a tie keeps the earlier snap point.
				for (int i = 1; i < AllowedRange.SnapPoints.Length; i++)
				{
					float dif = Math.Abs(value-AllowedRange.SnapPoints[i]);
					if(dif < closest)
					{
						closest = dif;
						retVal = AllowedRange.SnapPoints[i];
					}
				}
				return retVal;
			}
			else
			{
				float minVal = AllowedRange.MinValue ?? Minimum;
				float maxVal = AllowedRange.MaxValue ?? Maximum;
				if (AllowedRange.Interval > 0)
				{
					// Rounds to the nearest multiple of Interval counted from minVal, then clamps.
					// Math.Round rounds midpoints to even.
					float returnValue = Math.Max(Math.Min(((float)Math.Round((value - minVal) / AllowedRange.Interval)) * AllowedRange.Interval + minVal, maxVal), minVal);

					float maxImutVal = Math.Min(maxVal, Maximum);
					// Lets the ends win when they are nearer. Example: min 0, max 10, Interval 3
					// and value 9.8 round to 9, but 10 is closer, so 10 is returned.
					if (Math.Abs(maxImutVal - value) < Math.Abs(returnValue - value))
					{
						return maxImutVal;
					}
					else
					{
						float minImutVal = Math.Max(minVal, Minimum);
						if (Math.Abs(minImutVal - value) < Math.Abs(returnValue - value))
						{
							return minImutVal;
						}
						else
						{
							return returnValue;
						}
					}
				}
				else
				{
					// With no Interval the value is only clamped.
					return Math.Max(Math.Min(value, maxVal), minVal);
				}	
			}
		}

		void OnMove(object sender, TouchEventArgs e)
		{
			// Touches from other fingers are ignored.
			if(e.TouchID != _touchId)
			{
				return;
			}

			_localPos = GlobalToLocal(e.StagePos);

			if(direction == Direction.Horizontal)
			{
				SetHorizontalDestination(Math.Min(Math.Max(_knobPos.X + (_localPos.X - _touchPos.X), MarginLeft), _maxWidth + MarginLeft));
				NeedsUpdate = Math.Abs(_knobDestination.X - _knob.X) > 0.01f;
			}
			else
			{
				SetVerticalDestination(Math.Min(Math.Max(_knobPos.Y + (_localPos.Y - _touchPos.Y), MarginTop), _maxHeight + MarginTop));
				NeedsUpdate = Math.Abs(_knobDestination.Y - _knob.Y) > 0.01f;
			}

			if (NeedsUpdate)
			{
				Update();
			}
		}

		/// <summary>
		/// The optional parameters let OnRemovedFromStage call this without an event.
		/// </summary>
		void OnRelease(object sender=null, TouchEventArgs e=null)
		{
			if(e != null && e.TouchID != _touchId)
			{
				return;
			}

			Stage.TouchEnd -= OnRelease;
			Stage.TouchMove -= OnMove;

			Pressed = false;

			if(direction == Direction.Horizontal)
			{
				// The destination is rebuilt from the snapped value, so the knob glides to the
				// snapped spot. Example: snap points 0, 50 and 100, a drag to 40, _maxWidth 180
				// and margin 10 give X 100.
				_knobDestination.X = Math.Min(Math.Max(((DestinationValue - Minimum) / (Maximum - Minimum)) * _maxWidth + MarginLeft, MarginLeft), _maxWidth + MarginLeft);
				NeedsUpdate = Math.Abs(_knobDestination.X - _knob.X) > 0.01f;
			}
			else
			{
				_knobDestination.Y = Math.Min(Math.Max(((DestinationValue - Minimum) / (Maximum - Minimum)) * _maxHeight + MarginTop, MarginTop), _maxHeight + MarginTop);
				NeedsUpdate = Math.Abs(_knobDestination.Y - _knob.Y) > 0.01f;
			}

			// Started fires at release. If no settling is needed, Value is committed and Completed
			// fires right away; otherwise Update does this later.
			Started?.Invoke(this);

			if (!NeedsUpdate)
			{
				Value = DestinationValue;
				Completed?.Invoke(this);
			}
		}

		void Update(object sender=null, EventArgs eventArgs=null)
		{
			if(direction == Direction.Horizontal)
			{
				// Each tick closes the fraction _resistanceFactor of the gap. At 0.5 a gap of 8
				// becomes 4, then 2, and so on until it is under 0.01.
				_knob.X = _knob.X + (_knobDestination.X - _knob.X) * _resistanceFactor;

				if (Math.Abs(_knobDestination.X - _knob.X) < 0.01f)
				{
					NeedsUpdate = false;

					// On arrival Ratio uses the exact destination. Value is committed and
					// Completed raised only once the touch has been released.
					Ratio = (_knobDestination.X - MarginLeft) / _maxWidth;
					Updated?.Invoke(this);
					if (!Pressed)
					{
						Value = DestinationValue;
						Completed?.Invoke(this);
					}
				}
				else
				{
					Ratio = (_knob.X - MarginLeft) / _maxWidth;
					Updated?.Invoke(this);
				}
			}
			else
			{
				_knob.Y = _knob.Y + (_knobDestination.Y - _knob.Y) * _resistanceFactor;
				if (Math.Abs(_knobDestination.Y - _knob.Y) < 0.01f)
				{
					NeedsUpdate = false;

					Ratio = (_knobDestination.Y - MarginTop) / _maxHeight;
					Updated?.Invoke(this);
					if (!Pressed)
					{
						Value = DestinationValue;
						Completed?.Invoke(this);
					}
				}
				else
				{
					Ratio = (_knob.Y - MarginTop) / _maxHeight;
					Updated?.Invoke(this);
				}
			}
		}

		public float DestinationValue { get; private set; }

		public bool Pressed { get; private set; }

		public float Resistance
		{
			get
			{
				// The factor is 1 / (Resistance + 1): Resistance 0 gives 1, a one-tick jump, and 3
				// gives 0.25.
				return 1f / _resistanceFactor - 1f;
			}
			set
			{
				_resistanceFactor = 1f / (value+1f);
			}
		}

		public virtual bool Enabled
        {
            get
            {  
                return MouseEnabled;
            }
            set
            {
                // Setting MouseChildren as well also blocks the knob; OnDown checks Enabled too.
                MouseEnabled = MouseChildren = value;
            }
        }

		/// <summary>
		/// A null range leaves DestinationValue unsnapped.
		/// </summary>
		public Range AllowedRange { get; set; }

		/// <summary>ActionScript's names: the bar's value, and whether it takes no input.</summary>
		public float value { get { return Value; } set { Value = value; } }

		/// <summary>
		/// The inverse of Enabled.
		/// </summary>
		public bool disabled { get { return !Enabled; } set { Enabled = !value; } }
	}
}
