/*
 * Hint subtype held by CareerTrainingLayout's availablePoints field; it adds no members, and its
 * fast-access map is empty.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine;

namespace UserInterface.Menus.Shared.Tutorial
{
	public class AvailablePoints : Hint, IFastAccess
	{
		public AvailablePoints()
		{
		}
		
		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();
	}
}
