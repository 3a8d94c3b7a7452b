/*
 * A ClipButton with its own explicit IFastAccess implementation.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Interaction;
namespace UserInterface.Menus.Shared
{
	public class GoButton : ClipButton, IFastAccess
	{
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
