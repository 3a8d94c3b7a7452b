/*
 * Holds the label, colour, animation and background clips of a HUD substitution button and takes
 * values by integer token. SetFastValue sets State for its own token and hands any other token
 * first to the control helper, then to the GenericAudioButton helper, logging an error if neither
 * takes it.
 */
using System.Collections.Generic;
using UnityEngine;
using Ixtarex;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using SharedComponents.UserInterface.Control;

namespace UserInterface.HUD
{
	public partial class SubstitutionButton : GenericAudioButton, IFastAccess
	{
		public MovieClip label;
		public MovieClip subColor;
		public MovieClip subAnimation;
		public MovieClip background;

		public void SetColor()
		{
		}

		public void SetData(PitchControlsData pitchControlsData)
		{
		}

		public void ShowAnimation()
		{
		}

		public override string State
		{
			// Only the setter is overridden, and it forwards to the base; the getter stays the
			// inherited one.
			set => base.State = value;
		}

		void IFastAccess.SetFastValue(int token, int level, object value) {
			switch (token)
			{
        case 0x22c: State = (string) value;  return;
			default:
				if (!this.ControlFastAccessHelper(token, level, value) && !this.GenericAudioButtonFastAccessHelper(token, level, value)) {
				global::UnityEngine.Debug.LogError("Cannot access \"" + Invariant.FastTokenToString(token) + ((level != -1) ? ("\" at level " + level) : "\" at sub-component level") + " inside the object " + Invariant.ObjectToString((object)(MovieClip)this));
				}
				break;
			}
		}

		/// <summary>
		/// Pairs a name-and-number key for each of the four clips with an integer; the label clip's
		/// key uses the name label_title.
		/// </summary>
		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>() {
      {new FastTokenKey("label_title", 0xec80a56), 0x1aa}, {new FastTokenKey("subColor", 0x1d695e0c), 0xd1}, {new FastTokenKey("subAnimation", 0x1ad8705d), 0xd2}, {new FastTokenKey("background", 0xda116f0), 0xcf}
		};
	}
}
