namespace UserInterface.Menus.Quest
{
    public class GoalDataPool
    {
        public void Reset()
        {
        }

        public static UserInterface.Menus.Quest.GoalDataPool Instance { get; set; }
    }
}
