namespace UserInterface.BridgeTypes
{
    /// <summary>
    /// What the player's buttons ask of the player. The HUD's UseWeapon and UseTool, and the cheats' PrimaryWeaponActive
    /// and EquipmentActive, are the weapon's and the tool's special abilities; UseConsumable is UseConsumeable.
    /// </summary>
    public enum GameAction
    {
        Jump,
        Dash,
        StopJumpAndDash,
        SpecialWeaponAbility,
        SpecialToolAbility,
        UseConsumeable,
        UseWeapon = SpecialWeaponAbility,
        UseTool = SpecialToolAbility,
        PrimaryWeaponActive = SpecialWeaponAbility,
        EquipmentActive = SpecialToolAbility,
        UseConsumable = UseConsumeable,
    }
}
