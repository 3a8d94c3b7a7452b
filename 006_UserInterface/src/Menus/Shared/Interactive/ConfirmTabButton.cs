/*
 * A TabButton that ignores both state changes and text changes, because its State setter and
 * SetText both have empty bodies.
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
	public partial class ConfirmTabButton : TabButton {
		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>
		{
			
		};
		
		/// <summary>
		/// Assignments stop here and never reach base.State, so the button's state cannot be
		/// changed through this property.
		/// </summary>
		public override string State {
			set {}
		}
		
		public override void SetText(string text, bool adjust = false){}
	}
}
