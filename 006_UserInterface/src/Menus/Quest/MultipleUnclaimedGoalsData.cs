namespace UserInterface.Menus.Quest
{
    public class MultipleUnclaimedGoalsData
    {
        public object state { get; set; }
    }
}
