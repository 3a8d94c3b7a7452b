/*
 * Wraps the text field inside the itemName child clip in a TextBox, so SetName can change the
 * label shown on the button icon.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Hud.Player
{
	[FastAccessProvider]
	public class ButtonIcon : MovieClip
	{
		public MovieClip itemName;
		public TextBox itemNameText;

		public ButtonIcon()
		{
			// itemName is read here, so it must already hold its child clip when the constructor
			// body runs; otherwise this line throws.
			itemNameText = new TextBox(itemName.GetChildByName("textfield") as Textfield);
		}

		public void SetName(string value)
		{
			itemNameText.Text = value;
		}
	}
}
