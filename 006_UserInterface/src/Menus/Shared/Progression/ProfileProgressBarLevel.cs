/*
 * A ProfileProgressBar whose parameterless constructor implicitly runs the horizontal base
 * constructor.
 */
using Ixtarex.Aspects;
namespace UserInterface.Menus.Shared.Progression
{
	public class ProfileProgressBarLevel : ProfileProgressBar, IFastAccess
	{
		public ProfileProgressBarLevel()
		{
		}
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
