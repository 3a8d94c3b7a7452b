namespace UserInterface.Menus.Main
{
    public enum UI3DTeamCustomizationConstants
    {
        CUSTOMIZE_TAB_PATH,
        CUSTOM,
        CHANGE_TEAM,
    }
}
