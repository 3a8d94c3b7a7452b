/*
 * The starting pitcher's row plus a list of relief pitchers, which is null by default.
 */
using System.Collections.Generic;
using DB;

namespace UserInterface
{
	public struct StartingPitcherData
	{
		public AthleteListElementData startingPitcher;
		public List<AthleteListElementData> reliefPitchers;
	}
}
