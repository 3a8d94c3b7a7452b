/*
 * An AthleteListBase variant with two DefensiveToolTip clips that are shown or hidden together,
 * while the base list's selection and event behaviour stays unchanged.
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

namespace UserInterface.Menus.Shared.Rooms
{
	public class AthleteListDefensiveLayout : AthleteListBase {
		public DefensiveToolTip tip1;
		public DefensiveToolTip tip2;
		
		public MovieClip layoutBackground;
		private Ixtarex.Casper.Display.Image image;
		
		public void ShowTips(bool active)
		{
			// Both tips always follow the flag, but their text is set only when showing them, so
			// hiding keeps the text they last had.
			tip1.Visible = active;
			tip2.Visible = active;
			
			if(active)
			{
				tip1.SetText(770);
				tip2.SetText(771);
			}
		}
		
		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>
		{
			
		};
		
		public override void Dispose() {
			base.Dispose();
		}
	}
}
