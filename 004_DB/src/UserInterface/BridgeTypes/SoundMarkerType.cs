namespace UserInterface.BridgeTypes
{
    /// <summary>What a HUD sound marker points at; the HUD's Movement marker is the game's Footsteps.</summary>
    public enum SoundMarkerType
    {
        Footsteps,
        Gunfire,
        Vision,
        Ability,
        Movement = Footsteps,
    }
}
