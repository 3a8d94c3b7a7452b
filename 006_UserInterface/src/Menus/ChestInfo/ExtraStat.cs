/*
 * Row clip pairing a guaranteed-amount field with a rarity-name field.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.ChestInfo
{
	public class ExtraStat : MovieClip, IFastAccess
	{
		public Textfield amount;
		public Textfield type;
	}
}
