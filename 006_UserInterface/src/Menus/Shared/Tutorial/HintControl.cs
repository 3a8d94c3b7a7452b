/*
 * Hint subtype held by CareerStartingPitcherLayout's control field; it adds nothing to Hint.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine;

namespace UserInterface.Menus.Shared.Tutorial
{
	public class HintControl : Hint, IFastAccess
	{
		public HintControl()
		{
		}
		
		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();
	}
}
