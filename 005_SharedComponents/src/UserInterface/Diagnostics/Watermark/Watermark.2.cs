/*
 * Shows one line of white text on a semi-transparent black box, pinned to an edge or corner of the
 * stage viewport and scaled by the viewport's ratio to the reference resolution. AttachTo finds or
 * adds a WatermarkComponent on the SWF component's object and overrides only the options that are
 * supplied. The position is recomputed when the text, font size or alignment changes and when the
 * stage resizes. The added-to-stage and removed-from-stage handlers swap subscriptions so that,
 * while on stage, the watermark keeps itself as the topmost child of its parent. Fast-access
 * tokens work as in the other diagnostics components.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using static Ixtarex.Engine.InputManager;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.UserInterface.Diagnostics.SWFController;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;


namespace SharedComponents.UserInterface.Diagnostics.Watermark
{
	public class Watermark : MovieClip, IFastAccess
	{
		public enum Position
		{
			/// <summary>
			/// Top and Bottom put the watermark at x 0 of the viewport, against its top or bottom
			/// edge.
			/// </summary>
			Top,
			Bottom,
			// A corner: the watermark keeps a margin of 10 from it instead of spanning the width.
			TopLeft,
			TopRight,
			BottomLeft,
			BottomRight
		}
		
		
		private Textfield _textField;
		private MovieClip _bg;

		private Position _align;

		private static Dictionary<FastTokenKey, int> __FastAccessMap;

		public static void AttachTo(SWFComponent swfComponent, Position? align = default, Key? toggleKey = default, string tapSequence = default)
		{
			WatermarkComponent watermarkComponent = swfComponent.GetComponent<WatermarkComponent>() ?? swfComponent.GameObject.AddComponent<WatermarkComponent>();
			
			if (align.HasValue) watermarkComponent.Alignment = align.Value;
			if (toggleKey.HasValue) watermarkComponent.ToggleKey = toggleKey.Value;
			// Only null counts as omitted, so an empty string is still applied.
			if (tapSequence != default) watermarkComponent.ToggleTapSequence = tapSequence;
		}

		public Position Align
		{
			get
			{
				return _align;
			}
			set
			{
				_align = value;
				
				// Setting Align repositions the watermark at once, whereas writing _align (or
				// fast-access token 3) does not.
				AlignToViewport();
			}
		}


		public Watermark(Position align = Position.Bottom)
		{
			MouseEnabled = MouseChildren = false;
			_bg = new MovieClip();
			// An alpha of 191 out of 255 gives about 75% opaque black. AlignToViewport later
			// resizes the 100 by 100 rectangle to fit the text.
			_bg.Graphics.BeginFill(new Color32(0, 0, 0, 191));
			_bg.Graphics.DrawRect(0, 0, 100, 100);
			_bg.Graphics.EndFill();
			AddChild(_bg);
			
			// Width 1000 leaves room for a long single line, and the box is sized from TextWidth
			// rather than this width.
			_textField = new Textfield
			{
				AntiSpillType = Ixtarex.Engine.UI.Flash.Text.AntiSpillType.None,
				TextColor = 0xffffff,
				Multiline = false,
				FontSize = 20,
				Width = 1000,
				X = 10,
				Y = 5
			};
			AddChild(_textField);
			// The field is set directly because there is no stage yet, so positioning waits for
			// OnAddedToStage.
			_align = align;

			AddedToStage += OnAddedToStage;
		}
		
		public int FontSize
		{
			get => _textField.FontSize;
			set
			{
				_textField.FontSize = value;
				AlignToViewport();
			}
		}

		public void Log(string text)
		{
			_textField.Text = text;

			AlignToViewport();
		}

		public void AlignToViewport()
		{
			// Off stage nothing happens, and OnAddedToStage aligns the watermark later.
			if (Stage != null) {
				// The smaller ratio keeps the scale uniform. For example, a 1280x540 viewport over
				// a 1920x1080 reference gives min(0.667, 0.5) = 0.5.
				float viewportScale = Math.Min(Stage.LocalViewport.Width / Stage.Component.ReferenceResolution.X, Stage.LocalViewport.Height / Stage.Component.ReferenceResolution.Y);
				
				// The box is sized in unscaled units: text offset 10 plus the text width plus 15,
				// and the text height plus 2 × 5 plus 4. Text of 200x24 gives a 225x38 box.
				_bg.Width = _textField.X + _textField.TextWidth + 15;
				_bg.Height = _textField.TextHeight + 2 * _textField.Y + 4;

				// The rectangle is in viewport space with the height scaled. For Bottom, a
				// viewport height of 540 with a 38 box at scale 0.5 gives y = 521.
				Rectangle pos = new Rectangle(0, _align == Position.Top ? 0 : Stage.LocalViewport.Height - _bg.Height * viewportScale, Stage.LocalViewport.Width, _bg.Height * viewportScale);
				if (_align != Position.Top && _align != Position.Bottom)
				{
					float margin = 10f;
					bool right = _align == Position.TopRight || _align == Position.BottomRight;
					bool bottom = _align == Position.BottomLeft || _align == Position.BottomRight;
					// For TopRight on a 960-wide viewport with a 225 box at scale 0.5, x = 960 −
					// 112.5 − 10 = 837.5 and y = 10.
					pos = new Rectangle(right ? Stage.LocalViewport.Width - _bg.Width * viewportScale - margin : margin,
						bottom ? Stage.LocalViewport.Height - _bg.Height * viewportScale - margin : margin,
						_bg.Width * viewportScale, _bg.Height * viewportScale);
				}
				// X and Y are in parent coordinates, so the viewport rectangle is converted first.
				// Only its corner is used afterwards.
				pos = Parent.GlobalToLocal(pos);

				ScaleX = viewportScale;
				ScaleY = viewportScale;
				
				X = pos.X;
				Y = pos.Y;
			}
		}

		/// <summary>
		/// Default arguments let this serve both as the ChildAdded handler and as a direct call.
		/// Re-adding an existing child moves it to the last index, which draws on top.
		/// </summary>
		private void BringToFront(DisplayObjectContainer sender = null, DisplayListEventArgs eventargs = null)
		{
			if (Parent.GetChildIndex(this) < Parent.NumChildren - 1)
			{
				Parent.AddChild(this);
			}
		}

		private void OnAddedToStage(object sender, System.EventArgs e)
		{
			_textField.TextFormat = _textField.TextFormat;
			
			// Swapping the subscriptions makes the setup run once for each time the watermark is
			// added, and removal undoes it.
			AddedToStage -= OnAddedToStage;
			RemovedFromStage += OnRemovedFromStage;
			Stage.StageResized += OnStageResize;

			// Siblings added later would cover the watermark, so each addition pushes it back on
			// top.
			Parent.ChildAdded += BringToFront;
			BringToFront();

			AlignToViewport();
		}
		
		private void OnRemovedFromStage(object sender, System.EventArgs e)
		{
			// Re-subscribing prepares the setup for the next time the watermark is added to a
			// stage.
			AddedToStage += OnAddedToStage;
			RemovedFromStage -= OnRemovedFromStage;
			Stage.StageResized -= OnStageResize;

			Parent.ChildAdded -= BringToFront;
		}

		private void OnStageResize(object sender, System.EventArgs e)
		{
			AlignToViewport();
		}

		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			if (level != 0)
				base.SetFastValue(token, level - 1, value);
			else
				switch (token)
				{
					// Tokens 1 to 3 write fields directly. Token 4 goes through the Align setter,
					// which also repositions.
					case 1:
						_textField = (Textfield)value;
						break;
					case 2:
						_bg = (MovieClip)value;
						break;
					case 3:
						_align = (Watermark.Position)value;
						break;
					case 4:
						Align = (Watermark.Position)value;
						break;
					default:
						throw new FastAccessException(token);
				}
		}
		
		object IFastAccess.GetFastValue(int token, int level)
		{
			return level != 0 ? base.GetFastValue(token, level - 1) : (token) switch
			{
				1 => _textField,
				2 => _bg,
				3 => _align,
				4 => Align,
				_ => throw new FastAccessException(token)
			};
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected static new int GetFastTokenLevel(FastTokenKey fastTokenKey, int level)
		{
			if (__FastAccessMap == null)
			{
				__FastAccessMap = new Dictionary<FastTokenKey, int>
				{
					{
						new FastTokenKey(
							"[SharedComponents.dll]SharedComponents.UserInterface.Diagnostics.Watermark.Watermark",
							"_textField"),
						1
					},
					{
						new FastTokenKey(
							"[SharedComponents.dll]SharedComponents.UserInterface.Diagnostics.Watermark.Watermark",
							"_bg"),
						2
					},
					{
						new FastTokenKey(
							"[SharedComponents.dll]SharedComponents.UserInterface.Diagnostics.Watermark.Watermark",
							"_align"),
						3
					},
					{
						new FastTokenKey(
							"[SharedComponents.dll]SharedComponents.UserInterface.Diagnostics.Watermark.Watermark",
							"Align"),
						4
					}
				};
			}
		
			int result;
		
			// Unknown names go to MovieClip one level higher, and found tokens get the level in
			// bits 24 and up.
			if (!__FastAccessMap.TryGetValue(fastTokenKey, out result))
				result = MovieClip.GetFastTokenLevel(fastTokenKey, level + 1);
			else
				result |= level << 24;
		
			return result;
		}
	}
}
