/*
 * Movie clip that only exposes one text field, tf, and adds no behaviour.
 */
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.HUD.Batting
{
	public class MoveLeftLabel : MovieClip
	{
		#region Parameters

		public Textfield tf;

		#endregion

		#region Properties

		#endregion
	}
}
