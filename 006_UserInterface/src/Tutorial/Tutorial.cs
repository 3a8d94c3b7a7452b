/*
 * Tutorial layer that dims the screen, lifts chosen display objects above the dimming into an
 * enabled or a mouse-disabled container, and shows an arrow indicator and a text dialog at
 * requested points. Show subscribes the handlers to MainBridgeComponent events and Hide removes
 * them, so the bridge drives this menu only while it is shown. Each lifted element's former parent
 * and child index are kept in _pulledElements so that ReturnTutorialElement can put it back. Taps
 * on the menu are forwarded to the bridge.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Navigation;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Showdown.Game;
using SharedComponents.UserInterface;

namespace UserInterface.Tutorial {
	public class Tutorial : Menu, IFastAccess {
		/// <summary>
		/// Tween duration for a full alpha change of 1. Smaller changes scale in proportion, as
		/// SetTutorialOverlay computes.
		/// </summary>
		private const uint TweenTime = 500;

		private readonly Sprite _overlay;
		private readonly Sprite _enabled;
		private readonly Sprite _topLeft;
		private readonly Sprite _bottomRight;
		private readonly Sprite _disabled;
		private readonly MovieClip _indicator;
		private readonly Dialog _dialog;
		private MainBridgeComponent _bridge;
		
		/// <summary>
		/// Where a pulled element came from. The index is -1 when the element had no parent.
		/// </summary>
		private struct Record {
			public int index;
			public DisplayObjectContainer parent;
		}
		
		[FastValue]
		private readonly Dictionary<DisplayObject, Record> _pulledElements = new Dictionary<DisplayObject, Record>();
		
		/// <summary>
		/// Child order sets stacking: the overlay at the back, then the disabled container, then
		/// the enabled one. The indicator and dialog are brought in front of all three.
		/// </summary>
		public Tutorial() {
			_overlay = new Sprite();
			_overlay.Graphics.BeginFill(new Color32(0, 0, 0, 127));
			_overlay.Graphics.DrawRect(DesignSize);
			_overlay.Graphics.EndFill();
			_overlay.Visible = false;
			_overlay.Alpha = 0;
			_overlay.MouseChildren = false;
			AddChild(_overlay);

			_disabled = new Sprite {MouseChildren = false, MouseEnabled = false};
			AddChild(_disabled);

			// _topLeft covers (-10,-10) to (0,0). After Resize, _bottomRight covers (width,height)
			// to (width+10,height+10), so _enabled's bounds span the whole screen plus a 10-unit
			// margin.
			_topLeft = new Sprite();
			_topLeft.Graphics.BeginFill(0);
			_topLeft.Graphics.DrawRect(-10, -10, 10, 10);
			_topLeft.Graphics.EndFill();

			_bottomRight = new Sprite();
			_bottomRight.Graphics.BeginFill(0);
			_bottomRight.Graphics.DrawRect(0, 0, 10, 10);
			_bottomRight.Graphics.EndFill();

			_enabled = new Sprite();
			_enabled.AddChild(_topLeft);
			_enabled.AddChild(_bottomRight);
			AddChild(_enabled);

			// The indicator and dialog are looked up among existing children and may be absent.
			// They start hidden and ignore the mouse.
			_indicator = GetChildByName("indicator") as MovieClip;
			if (_indicator != null) {
				_indicator.MouseChildren = false;
				_indicator.MouseEnabled = false;
				_indicator.Visible = false;
				_indicator.BringToFront();
			}

			_dialog = GetChildByName("dialog") as Dialog;
			if (_dialog != null) {
				_dialog.MouseChildren = false;
				_dialog.MouseEnabled = false;
				_dialog.Visible = false;
				_dialog.BringToFront();
			}
		}

	    public override void SetLanguage() {
	    }

	    protected override void Resize(float width, float height, float widthDifference, float heightDifference) {
	        _overlay.Width = width;
	        _overlay.Height = height;

	        // Keeps the bottom-right square at the current screen corner.
	        _bottomRight.X = width;
	        _bottomRight.Y = height;
	    }

	    protected internal override void Show(Type previousMenu = null) {
			base.Show(previousMenu);

			// The bridge is fetched on every Show. Hide unsubscribes through this field, so Hide
			// must follow a Show.
			_bridge = this.GetBridge<MainBridgeComponent>();
			_bridge.TutorialOverlayVisibilityRequested += GetOverlayVisibility;
			_bridge.SetTutorialOverlayRequested += SetTutorialOverlay;
			_bridge.SetTutorialIndicatorRequested += SetTutorialIndicator;
			_bridge.ElementSentToTutorial += PullTutorialElement;
			_bridge.ElementReturnedFromTutorial += ReturnTutorialElement;
			_bridge.SetTutorialMessageRequested += SetTutorialMessage;
			TouchTap += OnTap;
		}

		protected internal override void Hide(Type nextMenu = null) {
			base.Hide(nextMenu);

			_bridge.SetTutorialOverlayRequested -= SetTutorialOverlay;
			_bridge.TutorialOverlayVisibilityRequested -= GetOverlayVisibility;
			_bridge.SetTutorialIndicatorRequested -= SetTutorialIndicator;
			_bridge.ElementSentToTutorial -= PullTutorialElement;
			_bridge.ElementReturnedFromTutorial -= ReturnTutorialElement;
			_bridge.SetTutorialMessageRequested -= SetTutorialMessage;
			TouchTap -= OnTap;
		}

		private bool GetOverlayVisibility() {
			return _overlay.Visible;
		}

		private void OnTap(object sender, TouchEventArgs touchevent) {
			_bridge.SignalTutorialTap();
		}

		private void SetTutorialMessage(string message, Vector2 coordinates, BridgeTypes.TutorialDialogAnchor anchor) {
			// A null or empty message only hides the dialog.
			if (string.IsNullOrEmpty(message)) {
				_dialog.Visible = false;
			} else {
				_dialog.Visible = true;
				_dialog.Text = message;

				// The anchor chooses which point of the dialog lands on the coordinates. For
				// example, BottomRight at (500,300) with a 200x80 dialog gives X=300 and Y=220.
				switch (anchor) {
					case BridgeTypes.TutorialDialogAnchor.TopLeft:
					case BridgeTypes.TutorialDialogAnchor.LeftCenter:
					case BridgeTypes.TutorialDialogAnchor.BottomLeft:
						_dialog.X = coordinates.X;
						break;
					case BridgeTypes.TutorialDialogAnchor.TopCenter:
					case BridgeTypes.TutorialDialogAnchor.MiddleCenter:
					case BridgeTypes.TutorialDialogAnchor.BottomCenter:
						_dialog.X = coordinates.X - _dialog.Width/2;
						break;
					case BridgeTypes.TutorialDialogAnchor.TopRight:
					case BridgeTypes.TutorialDialogAnchor.RightCenter:
					case BridgeTypes.TutorialDialogAnchor.BottomRight:
						_dialog.X = coordinates.X - _dialog.Width;
						break;
				}

				switch (anchor) {
					case BridgeTypes.TutorialDialogAnchor.TopLeft:
					case BridgeTypes.TutorialDialogAnchor.TopCenter:
					case BridgeTypes.TutorialDialogAnchor.TopRight:
						_dialog.Y = coordinates.Y;
						break;
					case BridgeTypes.TutorialDialogAnchor.LeftCenter:
					case BridgeTypes.TutorialDialogAnchor.MiddleCenter:
					case BridgeTypes.TutorialDialogAnchor.RightCenter:
						_dialog.Y = coordinates.Y - _dialog.Height/2;
						break;
					case BridgeTypes.TutorialDialogAnchor.BottomLeft:
					case BridgeTypes.TutorialDialogAnchor.BottomCenter:
					case BridgeTypes.TutorialDialogAnchor.BottomRight:
						_dialog.Y = coordinates.Y - _dialog.Height;
						break;
				}
			}
		}

		private void SetTutorialIndicator(BridgeTypes.TutorialIndicatorType type, Vector2 coordinates) {
			// None hides the indicator and leaves its position and rotation as they were.
			_indicator.Visible = type != BridgeTypes.TutorialIndicatorType.None;

			if (_indicator.Visible) {
				// Rotation is in degrees clockwise from Up: Right is 90, Down is 180 and Left is
				// 270. Each visible call also restarts the animation from frame 0.
				switch (type) {
					case BridgeTypes.TutorialIndicatorType.Up:
						_indicator.RotationZ = 0;
						break;
					case BridgeTypes.TutorialIndicatorType.Down:
						_indicator.RotationZ = 180;
						break;
					case BridgeTypes.TutorialIndicatorType.Right:
						_indicator.RotationZ = 90;
						break;
					case BridgeTypes.TutorialIndicatorType.Left:
						_indicator.RotationZ = 270;
						break;
				}

				_indicator.X = coordinates.X;
				_indicator.Y = coordinates.Y;
				_indicator.GotoAndPlay(0);
			}
		}

		/// <summary>
		/// Returns the tween duration so the caller can wait for it. Showing from alpha 0 to 0.5
		/// gives 0.5*500=250, and hiding from 0.5 also gives 250. When hiding, MouseEnabled is
		/// cleared at once, but Visible becomes false only when the fade ends.
		/// </summary>
		private uint SetTutorialOverlay(bool visible, float alpha) {
			uint tweenTime;
			if (visible) {
				_overlay.Visible = true;
				_overlay.MouseEnabled = true;
				tweenTime = (uint) (Math.Abs(alpha - _overlay.Alpha) * TweenTime);
				Tween.To(_overlay, tweenTime, new Tween.Args {Alpha = alpha});
			} else {
				_overlay.MouseEnabled = false;
				tweenTime = (uint) (_overlay.Alpha * TweenTime);
				Tween.To(_overlay, tweenTime, new Tween.Args {Alpha = 0, Visible = false});
			}

			return tweenTime;
		}

		private void PullTutorialElement(DisplayObject element, bool disable) {
			var parent = disable ? _disabled : _enabled;
			// AddChild moves the element into the tutorial container as its last child. Pulling an
			// element that is already pulled replaces its record with the container it is in.
			var index = element.Parent?.GetChildIndex(element) ?? -1;
			var record = new Record {index = index, parent = element.Parent};
			_pulledElements[element] = record;
			parent.AddChild(element);
		}

		private void ReturnTutorialElement(DisplayObject element) {
			// Elements that were never pulled are ignored.
			if (_pulledElements.ContainsKey(element)) {
				var record = _pulledElements[element];
				_pulledElements.Remove(element);
				// The index is clamped so that a parent which lost children meanwhile takes the
				// element at its end. A record with no parent is dropped, and the element stays
				// where it is.
				record.parent?.AddChildAt(element, Math.Min(record.parent.NumChildren, record.index));
			}
		}
	}
}
