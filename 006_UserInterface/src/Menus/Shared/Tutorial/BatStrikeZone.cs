/*
 * Adds no members to Hint beyond an empty constructor, so labelling and alignment come entirely
 * from Hint.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine;

namespace UserInterface.Menus.Shared.Tutorial
{
	public class BatStrikeZone : Hint, IFastAccess
	{
		public BatStrikeZone()
		{
		}
		
		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();
	}
}
