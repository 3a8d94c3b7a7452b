/*
 * A TabButton that shows an integer amount next to a currency icon instead of a label: SetText is
 * ignored, and SetValue writes the formatted number into valueTxt.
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
	public partial class CurrencyButton : TabButton {
		public Textfield		valueTxt;
		public MovieClip		currencyIcon;
		
		public override void SetText(string text, bool adjust = false) {}
		
		public void SetValue(int value) {
			// "N0" adds group separators and drops decimals under the culture in LC.cur, so
			// 1234567 becomes "1,234,567" where commas group digits; MarkDirty follows the text
			// change.
			valueTxt.Text = value.ToString("N0", LC.cur);
			MarkDirty();		 
		}
		
		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>
		{
			
		};
	}
}
