/*
 * Adds no members to Hint beyond an empty constructor; its map holds no tokens.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine;

namespace UserInterface.Menus.Shared.Tutorial
{
	public partial class StartPitch : Hint, IFastAccess
	{
		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();
		public StartPitch()
		{
		}
	}
}
