/*
 * A results-menu TextBox that implements IFastAccess explicitly.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Text;
namespace UserInterface.Menus.Results
{
	public class XPResultTitleText : TextBox, IFastAccess
	{
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
