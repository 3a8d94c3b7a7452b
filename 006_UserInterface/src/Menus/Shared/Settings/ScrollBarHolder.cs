/*
 * A horizontal ScrollBar with a null Config, set up the same way as Slider, for the settings menu.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Interaction;
namespace UserInterface.Menus.Shared.Settings
{
	public class ScrollBarHolder : ScrollBar, IFastAccess
	{
		/// <summary>The settings' sliders run left to right.</summary>
		public ScrollBarHolder() : base(Direction.Horizontal, (Config)null)
		{
		}

		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
