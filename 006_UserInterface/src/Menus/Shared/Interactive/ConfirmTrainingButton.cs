/*
 * A TabAudioButton with one extra overlay clip, selected, which is visible only while the assigned
 * state equals ConfigButtonStates.ID_SELECTED.
 */
using Ixtarex.Aspects;
using System.Collections.Generic;
using Ixtarex.Engine;
using Ixtarex.Util;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Casper.Display;
using SharedComponents.UserInterface.Control;
using UserInterface.Menus.Shared.Interactive;
using UserInterface.Menus.Shared.HUD;
using UserInterface.Menus.Strategy;

namespace UserInterface.Menus.Shared.Interactive {
	public class ConfirmTrainingButton : TabAudioButton {
		public MovieClip selected;
		
		public override string State {
			set {
				// The overlay is optional; when it is null only the base state is set, and the
				// base setter runs in every case.
				if(selected != null) {
					selected.Visible = value == ConfigButtonStates.ID_SELECTED;
				}
				base.State = value;
			}
		}
		
		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>
		{
			
		};
	}
}
