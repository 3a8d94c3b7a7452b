/*
 * Holds the budget the user's line-up uses and the total budget.
 */
namespace UserInterface
{
	public struct UserLineUpData
	{
		public int budgetUsed;
		public int budgetTotal;
	}
}
