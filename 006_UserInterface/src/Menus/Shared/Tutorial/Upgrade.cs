/*
 * Hint subtype held by CareerMainMenuLayout's upgrade field; it adds nothing to Hint.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine;

namespace UserInterface.Menus.Shared.Tutorial
{
	public class Upgrade : Hint, IFastAccess
	{
		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();
		public Upgrade()
		{
		}
	}
}
