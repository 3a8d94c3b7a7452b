/*
 * A results-menu ProfileProgressBar whose parameterless constructor implicitly chains to the
 * horizontal base constructor.
 */
using Ixtarex.Aspects;
using UserInterface.Menus.Shared.Progression;
namespace UserInterface.Menus.Results
{
	public class ProgressBarLevel : ProfileProgressBar, IFastAccess
	{
		public ProgressBarLevel()
		{
		}
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
