namespace UserInterface.Menus.Quest
{
    /// <summary>An unclaimed goal as the goal service lists it.</summary>
    public class MultipleUnclaimedGoalsData
    {
        public DB.Goal.State state { get; set; }
    }
}
