namespace DBGame
{
    /// <summary>The HUD's three indicator categories (each an index of the receivers' and the manager's arrays:
    /// footsteps, gunfire, ability), and the events that fall in them.</summary>
    public enum HudIndicatorTypes
    {
        MovementType = 0,
        MovementWeaponType = 1,
        FireWeaponType = 2,
        Steps = MovementType,
        PlayerMovement = MovementType,
        WeaponHit = MovementWeaponType,
        Chest = FireWeaponType,
    }
}
