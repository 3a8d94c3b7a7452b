namespace UserInterface.Menus.Main
{
    partial class TeamButtons
    {
        public void ExtractFields()
        {
        }

        public void SetupFastReferences()
        {
        }

        /// <summary>Raised with no club for the player's selected team (INVALID), which SubMenu fills in.</summary>
        public delegate void CustomizeMenuLoadedDelegate(DB.Club.ID id = DB.Club.ID.INVALID);

        public delegate void TeamUpdatedDelegate(DB.Club.ID club = DB.Club.ID.INVALID, bool update3dModel = false);

        public object DisplayMenuType { get; set; }

        public static TeamButtons.MenuTypeType MenuType { get; set; }

        public class MenuTypeType
        {
            public object MainMenu { get; set; }
        }
    }
}
