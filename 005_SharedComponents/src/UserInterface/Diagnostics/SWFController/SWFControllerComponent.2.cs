/*
 * A debug component that shows or hides an SWF stage layer by switching its alpha between 1 and 0.
 * It is toggled by a key or a tap sequence and starts visible. Whether the stage takes mouse and
 * touch input follows the hidden-interaction flag or the current visibility, and both the property
 * setter and SetVisibility recompute it. A static fast-access table maps member names to small
 * tokens, and the SetFastValue and GetFastValue calls use those tokens to reach the same members.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using static Ixtarex.Engine.InputManager;
using Ixtarex.Engine;

namespace SharedComponents.UserInterface.Diagnostics.SWFController
{
	[Component("Debug/SWFController", false)]
	public class SWFControllerComponent : DebugComponent, IFastAccess
	{
		private bool _interactiveWhenHidden;

		private static Dictionary<FastTokenKey, int> __FastAccessMap;

		public SWFControllerComponent()
		{
			ToggleKey = Key.Number5;
			ToggleTapSequence = "0286";
			VisibleOnStart = true;
		}

		public bool InteractiveWhenHidden
		{
			get
			{
				return _interactiveWhenHidden;
			}
			set
			{
				_interactiveWhenHidden = value;

				// Taps reach the layer while it is visible, or while it is hidden if this flag is
				// set. Before the stage exists only the flag is kept, as in SetVisibility.
				if (SwfComponent?.Stage != null)
					SwfComponent.Stage.MouseEnabled = SwfComponent.Stage.MouseChildren = _interactiveWhenHidden || Visible;
			}
		}
		/// <summary>
		/// While visible, each tap on the SWF is logged with its SWF coordinates.
		/// </summary>
		public bool TraceOnlyInteractiveObjects { get; set; }

		public bool TraceTopMostObject { get; set; }

		protected override void SetVisibility(bool value)
		{
			// Tap tracing is wired only when TraceOnlyInteractiveObjects is set.
			if (TraceOnlyInteractiveObjects && SwfComponent.Stage != null)
			{
				// Removing before adding keeps at most one TraceInfo subscription however often
				// visibility is set, and hiding leaves it removed.
				SwfComponent.Stage.TouchTap -= TraceInfo;
				if (value)
					SwfComponent.Stage.TouchTap += TraceInfo;
			}
			if (SwfComponent.Stage != null)
			{
				// Alpha 0 hides the layer but leaves it attached, so its stage keeps existing
				// while hidden.
				SwfComponent.Stage.Alpha = value ? 1 : 0;
				SwfComponent.Stage.MouseEnabled = SwfComponent.Stage.MouseChildren = _interactiveWhenHidden || Visible;
			}
		}
		private void TraceInfo(object sender, TouchEventArgs e)
		{
			Ixtarex.Engine.Debug.Log($"SWF Viewer - SWF Coordinates: ({e.StageX}, {e.StageY})");
		}

		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			// Level counts steps up the class chain: 0 means a member of this class, and any other
			// level is passed to the base class with one less.
			if (level != 0)
				base.SetFastValue(token, level - 1, value);
			else
				switch (token)
				{
					case 1:
						// Token 1 writes the field without touching the stage, while token 2 goes
						// through the setter and so reapplies the mouse flags.
						_interactiveWhenHidden = (bool)value;
						break;
					case 2:
						InteractiveWhenHidden = (bool)value;
						break;
					default:
						throw new FastAccessException(token);
				}
		}
		object IFastAccess.GetFastValue(int token, int level)
		{
			return level != 0 ? base.GetFastValue(token, level - 1) : token switch
			{
				1 => _interactiveWhenHidden,
				2 => InteractiveWhenHidden,
				_ => throw new FastAccessException(token),
			};
		}
		/// <summary>
		/// On a static method, Synchronized takes a lock on the type, so two threads cannot build
		/// the map at the same time.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected static new int GetFastTokenLevel(FastTokenKey fastTokenKey, int level)
		{
			if (__FastAccessMap == null)
			{
				__FastAccessMap = new Dictionary<FastTokenKey, int>
				{
				  {
					new FastTokenKey("[SharedComponents.dll]SharedComponents.UserInterface.Diagnostics.SWFController.SWFControllerComponent", "_interactiveWhenHidden"),
					1
				  },
				  {
					new FastTokenKey("[SharedComponents.dll]SharedComponents.UserInterface.Diagnostics.SWFController.SWFControllerComponent", "InteractiveWhenHidden"),
					2
				  }
				};
			}
			int result;
			// Unknown names are asked of DebugComponent one level higher. A found token carries
			// the level in bits 24 and up, so token 2 at level 1 returns 2 | 1 << 24 = 16777218.
			if (!__FastAccessMap.TryGetValue(fastTokenKey, out result))
				result = DebugComponent.GetFastTokenLevel(fastTokenKey, level + 1);
			else
				result |= level << 24;
			return result;
		}
	}
}
