/*
 * A TextBox that serves as AboutList's item type and implements IFastAccess.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Text;
namespace UserInterface.Menus.Options
{
	public class AboutText : TextBox, IFastAccess
	{
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
