/*
 * Gives GoalsMilestoneCard a setValue method taking an integer milestone value.
 */
namespace UserInterface.Menus.Shared.Goals
{
    partial class GoalsMilestoneCard
    {
        public void setValue(int milestoneValue)
        {
        }
    }
}
