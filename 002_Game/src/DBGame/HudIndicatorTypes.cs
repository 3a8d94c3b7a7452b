namespace DBGame
{
    public enum HudIndicatorTypes
    {
        Steps,
        PlayerMovement,
        MovementType,
        MovementWeaponType,
        FireWeaponType,
        WeaponHit,
        Chest,
    }
}
