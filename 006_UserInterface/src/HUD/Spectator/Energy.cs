/*
 * Shows an energy count in a single-line, left-aligned text box built from the amount field.
 */
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Text;
using SharedComponents;
using Strings;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Hud.Spectator
{
	public class Energy : MovieClip
	{
		public Textfield amount;
		
		// Read-only reference to casper textbook
		readonly TextBox	_amount;
		
		public Energy()
		{
			_amount  = new TextBox( amount, new TextBox.Format() { Align = TextFormatAlign.Left, WidthAdjustment = TextBox.AdjustmentType.None, Multiline = false });
		}

		public void SetAmount( int value )
		{
			// The number is formatted by GlobalStrings.FormatNumber, not shown raw.
			_amount.Text = GlobalStrings.FormatNumber( value );
		}
	}
}
