/*
 * A ClipButton that takes a string through SetText and implements IFastAccess explicitly.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Interaction;
namespace UserInterface.Menus.Shared
{
	public class BackButtonOld : ClipButton, IFastAccess
	{
		public void SetText(string text)
		{
		}
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
