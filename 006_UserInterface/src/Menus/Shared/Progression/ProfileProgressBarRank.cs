/*
 * A ProfileProgressBar whose parameterless constructor chains to the horizontal base constructor.
 */
using Ixtarex.Aspects;
namespace UserInterface.Menus.Shared.Progression
{
	public class ProfileProgressBarRank : ProfileProgressBar, IFastAccess
	{
		public ProfileProgressBarRank()
		{
		}
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
