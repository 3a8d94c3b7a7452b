/*
 * Localized description text, whose base constructor gets null instead of a field.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Text;
using SharedComponents.UserInterface.Text;

namespace UserInterface.Menus.DailyLogin
{
	public class Description : LocalizedTextBox, IFastAccess
	{
		public Description() : base(null)
		{
		}
	}
}
