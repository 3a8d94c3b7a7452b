/*
 * Kinds of interaction, with None as the zero value.
 */
namespace TORBELIX.sim
{
    public enum InteractionType
    {
        None,
        Chest,
        Weapon_Pickup,
        Equipment_Pickup,
        Consumable_Pickup,
        Jump_ladder,
        Grind_Rail
    }
}
