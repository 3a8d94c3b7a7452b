namespace UserInterface.Menus.Quest
{
    /// <summary>The goals handed out to the quest lists since the last reset.</summary>
    public class GoalDataPool
    {
        public System.Collections.Generic.List<GoalData> Goals { get; } = new System.Collections.Generic.List<GoalData>();

        /// <summary>Empties the pool before new goals are asked for.</summary>
        public void Reset()
        {
            Goals.Clear();
        }

        public static UserInterface.Menus.Quest.GoalDataPool Instance { get; set; } = new GoalDataPool();
    }
}
