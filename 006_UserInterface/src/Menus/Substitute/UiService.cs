namespace UserInterface.Menus.Substitute
{
    public class UiService
    {
        public static object playerProfileService { get; set; }

        public static TeamService teamService { get; set; }
    }
}
