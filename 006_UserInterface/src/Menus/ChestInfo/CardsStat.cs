/*
 * Display clip whose one text field shows a chest's card count.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.ChestInfo
{
	public class CardsStat : MovieClip, IFastAccess
	{
		public Textfield cards;
	}
}
