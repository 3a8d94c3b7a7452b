namespace Game
{
    /// <summary>The parts of the simulation that write to its log.</summary>
    public enum DebugLogTag
    {
        PitchDefinition,
    }
}
