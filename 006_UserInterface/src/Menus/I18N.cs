namespace UserInterface.Menus
{
    public class I18N
    {
        public static object Text(object iD_TEAM_STATS_TRAIT_BALANCED_SPEED)
        {
            return default;
        }
    }
}
