namespace UserInterface.BridgeTypes
{
    /// <summary>An action button's state; the game's Ready, Charging and Firing are the HUD's Normal, Charge and Discharge.</summary>
    public enum ActionButtonState
    {
        Normal,
        Disabled,
        Cooldown,
        Charge,
        Discharge,
        Change,
        Ready = Normal,
        Charging = Charge,
        Firing = Discharge,
    }
}
