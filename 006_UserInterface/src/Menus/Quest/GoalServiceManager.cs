namespace UserInterface.Menus.Quest
{
    public class GoalServiceManager
    {
        public GoalServiceManager.CatalogData Catalog { get; set; }

        public static GoalServiceManager Instance { get; set; }

        public class CatalogData
        {
            public void Update(object value0)
            {
            }
        }
    }
}
