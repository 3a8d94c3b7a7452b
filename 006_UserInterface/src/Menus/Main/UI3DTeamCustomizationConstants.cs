namespace UserInterface.Menus.Main
{
    /// <summary>The 3D team customization's names: the paths of its tabs (the main menu opens it on these two).</summary>
    public static class UI3DTeamCustomizationConstants
    {
        public static class CUSTOMIZE_TAB_PATH
        {
            public const string CUSTOM = "CUSTOM";

            public const string CHANGE_TEAM = "CHANGE_TEAM";
        }
    }
}
