/*
 * Keeps Enabled and State in step for training buttons: disabling forces ButtonBase.StateDisabled,
 * and moving the state away from "disabled" re-enables the button before the new state is applied.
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
	public class TrainingButtonBase : TabAudioButton {
		
		public override string State {
			set {
				//Short circuit to avoid using the binding property on disabled buttons
				if(value != "disabled" && State == "disabled") {
					// Only true is passed here, and the Enabled override changes State only when
					// given false, so the two setters do not call each other in a loop.
					Enabled = true;
				}
				base.State = value;
			}
		}
		
		public override bool Enabled {
			set {
				base.Enabled = value;
				if(value == false) {
					State = ButtonBase.StateDisabled;
				}
			}
		}
		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>
		{
			
		};
	}
}
