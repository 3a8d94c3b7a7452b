/*
 * Holds one athlete attribute: its type, raw value, current stars and maximum stars.
 */
using Game;

namespace UserInterface
{
	public partial struct AthleteAttributeData
	{
		public AthleteAttributeType type;
		public int 					value;
		public int					currentStars;
		public int 					maxStars;
	}
}
