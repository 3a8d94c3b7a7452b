/*
 * A ClipButton that maps IFastAccess calls to its own SetFastValue.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Interaction;
namespace UserInterface.Menus.Shared
{
	public class HomeButton : ClipButton, IFastAccess
	{
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
