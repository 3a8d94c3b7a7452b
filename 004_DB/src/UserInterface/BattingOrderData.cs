/*
 * Wraps the batting order as a list of athlete rows. The list is null by default.
 */
using System.Collections.Generic;

namespace UserInterface
{
	public struct BattingOrderData
	{
		public List<AthleteListElementData> athletesBattingOrder;
	}
}
