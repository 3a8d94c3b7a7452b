/*
 * Callback for a player's death; the damage source may be null.
 */
namespace TORBELIX.sim
{
    public delegate void DeathDelegate(Player player, DamageSource? source);
}
