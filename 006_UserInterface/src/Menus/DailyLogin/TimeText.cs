/*
 * Time text box that passes null to the TextBox base constructor.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Text;
using Ixtarex.Engine.Math;

namespace UserInterface.Menus.DailyLogin
{
	public class TimeText : TextBox, IFastAccess
	{
		public TimeText() : base(null)
		{
		}
	}
}
