/*
 * A horizontal ScrollBar built with a null Config, the same base setup ScrollBarHolder uses.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Interaction;
namespace UserInterface.Menus.Options
{
	public class Slider : ScrollBar, IFastAccess
	{
		public Slider()
			: base(Direction.Horizontal, (Config)null)
		{
		}
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
