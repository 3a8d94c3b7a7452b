/*
 * Keeps one shared static table from AthleteAttributeType to AthleteStatLocIds values; the
 * constructor does no work.
 */
using Game;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Game.Base.Components.UserInterface.BridgeTypes
{
	public class AthleteStats
	{
		public static Dictionary<AthleteAttributeType, global::UserInterface.AthleteStatLocIds> LocIdsDictionary;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AthleteStats()
		{
		}
	}
}
