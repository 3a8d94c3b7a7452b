/*
 * Hint subtype held by CareerStartingPitcherLayout's stamina field; it adds nothing to Hint.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine;

namespace UserInterface.Menus.Shared.Tutorial
{
	public class HintStamina : Hint, IFastAccess
	{
		public HintStamina()
		{
		}
		
		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();
	}
}
