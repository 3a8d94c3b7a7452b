/*
 * A vertically stacked DisplayList of AboutText items. It takes Credit records through SetItems
 * and implements IFastAccess explicitly.
 */
using DB;
using Ixtarex.Aspects;
using Ixtarex.Casper.Display;
using Ixtarex.Casper.Text;
using System.Collections.Generic;
namespace UserInterface.Menus.Options
{
	public class AboutList : DisplayList<AboutText>, IFastAccess
	{
		public AboutList()
			: base(Direction.Vertical)
		{
		}
		public void SetItems(List<Credit> data)
		{
		}
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
