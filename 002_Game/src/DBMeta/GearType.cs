namespace DBMeta
{
    /// <summary>The kind of a gear item: a weapon, a tool (equipment such as a shield) or a consumable.</summary>
    public enum GearType
    {
        Weapon,
        Tool,
        Consumable,
        WEAPON = Weapon,
        SHIELD = Tool,
        CONSUMABLE = Consumable,
    }
}
