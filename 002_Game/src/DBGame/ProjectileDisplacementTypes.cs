/*
 * Projectile displacement kinds: None is 0, the default, and OnHitTeleport is 1.
 */
namespace DBGame
{
    public enum ProjectileDisplacementTypes
    {
        None,
        OnHitTeleport,
    }
}
