/*
 * A clip that pairs a label Textfield with a value Textfield. Its signature-to-index map lists
 * SetLabel taking a LocId and two SetValue overloads, one for a string and one for UserLineUpData,
 * keyed 0 to 2.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Util;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Casper.Display;
using SharedComponents.UserInterface.Control;
using UserInterface.Menus.Shared.Interactive;
using UserInterface.Menus.Shared.HUD;
using UserInterface.Menus.Strategy;
namespace UserInterface.Menus.Shared.Rooms
{
	public class InfoBox: MovieClip
	{
		public Textfield label;
		public Textfield value;

		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>
		{
			{ new FastTokenKey("SetLabel", typeof(void), typeof(Ixtarex.Engine.LocId) ), 0 },
			{ new FastTokenKey("SetValue", typeof(void), typeof(System.String) ), 1 },
			{ new FastTokenKey("SetValue", typeof(void), typeof(UserInterface.UserLineUpData) ), 2 },
		};
	}
}
