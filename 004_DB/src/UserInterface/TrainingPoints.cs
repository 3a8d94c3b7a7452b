/*
 * Training points per attribute: fielding, three batting attributes and three pitching attributes.
 */
namespace UserInterface
{
	public struct TrainingPoints
	{
		public int fieldingPoints;
		public int powerPoints;
		public int mechanicsPoints;
		public int speedPoints;
		public int velocityPoints;
		public int staminaPoints;
		public int controlPoints;
	}
}
