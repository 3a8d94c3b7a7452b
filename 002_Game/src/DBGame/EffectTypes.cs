namespace DBGame
{
    /// <summary>What an effect modifies; EffectManagerComponent keeps one modifier per value, indexed by it.</summary>
    public enum EffectTypes
    {
        MaxHealth,
        VisionRange,
        HiddenRange,
        AggroRange,
        Damage,
        MovementSpeed,
        JumpShot,
        DamageInput,
        DamageOutput,
        ConsumableChargeBonus,
        HealthBuff,
        DamageBuff,
        SpeedBuff,
    }
}
