/*
 * Button that dims or brightens itself according to its state.
 */
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Text;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using SharedComponents.Localization;

namespace UserInterface.Hud.Spectator
{
	public class QuitGameButton : Button
	{
		public override string State
		{
			set
			{
				base.State = value;
				
				// Any state not listed keeps the brightness it already had.
				switch(value)
				{
					case "normal":
					case "disabled":
						ColorFilters.SetBrightness( this, 0 );
						break;
					case "pressed":
						// Pressed raises brightness by 0.3, and normal or disabled puts it back to
						// 0.
						ColorFilters.SetBrightness( this, 0.3f );
						break;
				}
			}
		}
	}
}
