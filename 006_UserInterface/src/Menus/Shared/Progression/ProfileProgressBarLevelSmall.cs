/*
 * Redeclaring IFastAccess re-implements it, so interface calls on this type reach this
 * SetFastValue, not the base one.
 */
using Ixtarex.Aspects;
namespace UserInterface.Menus.Shared.Progression
{
	public class ProfileProgressBarLevelSmall : ProfileProgressBar, IFastAccess
	{
		public ProfileProgressBarLevelSmall()
		{
		}
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
