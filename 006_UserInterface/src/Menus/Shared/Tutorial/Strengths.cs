/*
 * Hint subtype held by CareerMainMenuLayout's strengths field; it adds nothing to Hint.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine;

namespace UserInterface.Menus.Shared.Tutorial
{
	public class Strengths : Hint, IFastAccess
	{
		public Strengths()
		{
		}
		
		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();
	}
}
