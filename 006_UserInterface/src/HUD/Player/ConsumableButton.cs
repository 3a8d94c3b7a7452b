/*
 * Shows a consumable's remaining amount on an action button by writing the formatted number into
 * its counter clip's text box.
 */
using Ixtarex.Aspects;
using SharedComponents.UserInterface;
using Strings;

namespace UserInterface.Hud.Player
{
	[FastAccessProvider]
	public class ConsumableButton : ActionButton
	{
		public ConsumableCounter counter;

		public void SetCount(int amount)
		{
			// counter must be set before this is called.
			counter.Count.Text = GlobalStrings.FormatNumber(amount);
		}
	}
}
