/*
 * Bottom bar clip for the daily login, exposing its blue bar child.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.DailyLogin
{
	public class BottomBar : MovieClip, IFastAccess
	{
		public MovieClip blueBar;

		public BottomBar()
		{
		}
	}
}
