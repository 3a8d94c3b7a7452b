/*
 * Hint subtype held by CareerTrainingLayout's addPoints field; it adds nothing to Hint and
 * registers no tokens.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine;

namespace UserInterface.Menus.Shared.Tutorial
{
	public class AddPoints : Hint, IFastAccess
	{
		public AddPoints()
		{
		}
		
		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();
	}
}
