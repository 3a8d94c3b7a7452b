namespace UserInterface.Menus
{
    public enum MenuId
    {
        ATHLETE_CUSTOMIZATION_ITEMS,
        ATHLETE_SELECT,
        CLUB,
        CUSTOMIZATION,
        CUSTOMIZE_ATHLETE,
        MENU_START,
        TRAINING,
        UNIFORM_CLUB_SHOP,
    }
}
