namespace UserInterface.Menus.Main
{
    /// <summary>The team-customisation menu MainMenu changes to when the selected team changes (the club it opens on).</summary>
    public class ledMenuController
    {
        public ledMenuController(DB.Club.ID clubId)
        {
            ClubId = clubId;
        }

        public DB.Club.ID ClubId { get; }
    }
}
