namespace UserInterface.Menus.Quest
{
    public class GoalServiceManager
    {
        public GoalServiceManager.CatalogData Catalog { get; set; } = new GoalServiceManager.CatalogData();

        public static GoalServiceManager Instance { get; set; } = new GoalServiceManager();

        public class CatalogData
        {
            /// <summary>Refreshes the goal catalog (no goal server: the goals the bridge holds stand).</summary>
            public void Update(object parameters)
            {
            }
        }
    }
}
