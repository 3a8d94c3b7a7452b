/*
 * A horizontal ProgressBar with a null Config; every level and rank progress bar shown derives
 * from it.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Display;
namespace UserInterface.Menus.Shared.Progression
{
	public class ProfileProgressBar : ProgressBar, IFastAccess
	{
		public ProfileProgressBar() : base(Direction.Horizontal, (Config)null)
		{
		}

		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
