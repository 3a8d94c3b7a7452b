/*
 * A larger athlete row that adds three PitchTypeStrategy slots and a write-only isPitcher flag,
 * stored in _isPitcher, on top of the selection behaviour it inherits from AthleteListElementBase.
 */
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
	public class AthleteListElementBig : AthleteListElementBase {
		public PitchTypeStrategy pitchType1;
		public PitchTypeStrategy pitchType2; 
		public PitchTypeStrategy pitchType3;
		private bool _isPitcher = false;
		
		public AthleteListElementBig() {}
		
		public bool isPitcher {
			set {
				_isPitcher = value;
			}
		}
		
		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>
		{
			
		};
	}
}
