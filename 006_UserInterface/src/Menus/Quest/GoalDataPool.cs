namespace UserInterface.Menus.Quest
{
    public class GoalDataPool
    {
        public void Reset()
        {
        }

        public static GoalDataPool Instance { get; set; }
    }
}
