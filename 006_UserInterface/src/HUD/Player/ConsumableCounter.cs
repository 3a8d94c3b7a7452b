/*
 * Exposes the counter clip's child named "textfield" as a TextBox, so callers can set the
 * displayed count through Count.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Hud.Player
{
	[FastAccessProvider]
	public class ConsumableCounter : MovieClip
	{
		public TextBox Count;

		public ConsumableCounter()
		{
			Count = new TextBox(GetChildByName("textfield") as Textfield);
		}
	}
}
