/*
 * Adds no members to Hint beyond an empty constructor, and its fast-access map registers no
 * tokens.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine;

namespace UserInterface.Menus.Shared.Tutorial
{
	public partial class GoodTiming : Hint, IFastAccess
	{
		public GoodTiming()
		{
		}
		
		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();
	}
}
