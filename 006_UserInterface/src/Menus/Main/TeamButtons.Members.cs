namespace UserInterface.Menus.Main
{
    partial class TeamButtons
    {
        public void ExtractFields()
        {
        }

        public void GetTokenValue(TeamButtons value0, object value1, out object fieldValue)
        {
            fieldValue = default;
        }

        public void SetupFastReferences()
        {
        }

        public object DisplayMenuType { get; set; }

        public static TeamButtons.MenuTypeType MenuType { get; set; }

        public class MenuTypeType
        {
            public object MainMenu { get; set; }
        }
    }
}
