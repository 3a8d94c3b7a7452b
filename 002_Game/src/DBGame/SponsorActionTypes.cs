namespace DBGame
{
    /// <summary>What a sponsor item does when a spectator uses it.</summary>
    public enum SponsorActionTypes
    {
        SponsorStateEffect,
        SponsorHoverItem,
        SponsorPlayerEffect,
        Consumable,
        Gift,
        PLACE_ITEM,
        SPAWN_AT,
    }
}
