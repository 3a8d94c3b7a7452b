namespace DBGame
{
    /// <summary>Where an ability aims when the player gives no direction.</summary>
    public enum AbilityAimDefault
    {
        FacingDirection,
        FacingDirectionNoBonus,
        VelocityDirection,
        VelocityDirectionNoBonus,
        EnemyDirection,
        EnemyDirectionNoBonus,
        Self,
    }
}
