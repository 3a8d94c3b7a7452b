namespace UserInterface.Menus.Shared.Interactive
{
    /// <summary>State names the claim, goals and training buttons compare their State with.</summary>
    public static class ConfigButtonStates
    {
        public const string ID_SELECTED = Ixtarex.Casper.Interaction.Button.StateSelected;
    }
}
