/*
 * Re-implements IFastAccess, so calls through that interface reach this class's SetFastValue
 * rather than ProfileProgressBar's.
 */
using Ixtarex.Aspects;
namespace UserInterface.Menus.Shared.Progression
{
	public class ProfileProgressBarRankSmall : ProfileProgressBar, IFastAccess
	{
		public ProfileProgressBarRankSmall()
		{
		}
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
