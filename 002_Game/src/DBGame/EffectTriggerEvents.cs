/*
 * Values follow declaration order, from Activate at 0 to OrbsTriple at 8, so inserting a value
 * renumbers every value after it.
 */
namespace DBGame
{
    /// <summary>When an effect row applies.</summary>
    public enum EffectTriggerEvents
    {
        Activate,
        AoeHitPlayer,
        ProjectileHitOtherPlayer,
        OrbLevelBaseA,
        OrbLevelPassiveA,
        OrbsThreeEquipped,
        OrbLevelPassiveC,
        OrbLevelPassiveD,
        OrbsTriple,
    }
}
