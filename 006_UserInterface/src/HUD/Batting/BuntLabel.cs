/*
 * Movie clip exposing a single text field, tf, with no behaviour of its own.
 */
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.HUD.Batting
{
	public class BuntLabel : MovieClip
	{
		#region Parameters

		public Textfield tf;

		#endregion

		#region Properties

		#endregion
	}
}
