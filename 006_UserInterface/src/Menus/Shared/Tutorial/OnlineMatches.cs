/*
 * Hint subtype held by CareerMainMenuLayout's online field; it adds no members and registers no
 * tokens.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine;

namespace UserInterface.Menus.Shared.Tutorial
{
	public class OnlineMatches : Hint, IFastAccess
	{
		public OnlineMatches()
		{
		}
		
		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();
	}
}
