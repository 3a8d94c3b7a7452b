/*
 * Lets the HUD pause button take values by integer token: SetFastValue sets State for its own
 * token and passes any other token on to shared helpers. The static map pairs the background
 * clip's name key with an integer.
 */
using System.Collections.Generic;
using UnityEngine;
using Ixtarex;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using SharedComponents.UserInterface;
using SharedComponents.UserInterface.Control;

namespace UserInterface.HUD
{
	public partial class PauseButton : GenericAudioButton, IFastAccess
	{
		public MovieClip background;

		public override string State
		{
			set => base.State = value;
		}

		void IFastAccess.SetFastValue(int token, int level, object value) {
			switch (token)
			{
        case 0x22c: State = (string) value;  return;
			default:
				// The && short-circuits, so the GenericAudioButton helper runs only if the control
				// helper returns false; the error is logged only when both decline.
				if (!this.ControlFastAccessHelper(token, level, value) && !this.GenericAudioButtonFastAccessHelper(token, level, value)) {
				global::UnityEngine.Debug.LogError("Cannot access \"" + Invariant.FastTokenToString(token) + ((level != -1) ? ("\" at level " + level) : "\" at sub-component level") + " inside the object " + Invariant.ObjectToString((object)(MovieClip)this));
				}
				break;
			}
		}

		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>() {
      {new FastTokenKey("background", 0xda116f0), 0xcf}
		};
	}
}
