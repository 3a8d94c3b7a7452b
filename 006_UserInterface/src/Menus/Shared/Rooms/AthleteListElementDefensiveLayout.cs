/*
 * An athlete row with a perk icon button. setPerkButton first hands the row's mainBridge to the
 * button, then disables it. It then re-enables it with a perk lookup taken from
 * mainBridge.AthletePerkManager, so every call ends with the button enabled.
 */
using System;
using Ixtarex.Aspects;
using System.Collections.Generic;
using Ixtarex.Engine;
using Ixtarex.Util;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Casper.Display;
using SharedComponents.UserInterface.Control;
using UserInterface.Menus.Shared.Interactive;
using UserInterface.Menus.Shared.HUD;
using UserInterface.Menus.Strategy;


namespace UserInterface.Menus.Shared.Rooms
{
	public class AthleteListElementDefensiveLayout : AthleteListElementBase {
		public PerkIconButton perkButton;
		protected MainBridgeComponent	mainBridge;
		
		public void setPerkButton(AthleteListElementData data)
		{
			perkButton.mainBridge = mainBridge; // pass a reference of the mainBridge in order to remove listener since it's only created onTouchTap
			HidePerkData ();
			ShowPersonalPerkIcon (data.athleteId);
			
		}
		
		private void HidePerkData(){
			perkButton.disableButton();
		}
		
		private void ShowPersonalPerkIcon(DB.Athlete.ID athleteId)
		{
			perkButton.enableButton();
			// GetPerkById is passed as a method reference, not called here; mainBridge must
			// already be set, or reading AthletePerkManager from it throws.
			perkButton.setPerk(mainBridge.AthletePerkManager.GetPerkById);
		}
		
		private void ShowRisingStarPerkIcon(DB.Athlete.ID athleteId)
		{
			perkButton.enableButton();
			
			perkButton.setRisingStarPerk(mainBridge.AthletePerkManager.GetAthletePerkByAthleteId);
		}

		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>
		{
			{ new FastTokenKey("onTouchTap", typeof(void), typeof(System.Object) ), 1 }
		};
	}
}
