/*
 * Hint subtype held by CareerMainMenuLayout's playToEarn field; it adds nothing to Hint.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine;

namespace UserInterface.Menus.Shared.Tutorial
{
	public class PlayToEarn : Hint, IFastAccess
	{
		public PlayToEarn()
		{
		}
		
		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();
	}
}
