/*
 * A pause-menu TextBox that implements IFastAccess explicitly.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Text;
namespace UserInterface.Menus.Pause
{
	public class Info : TextBox, IFastAccess
	{
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
